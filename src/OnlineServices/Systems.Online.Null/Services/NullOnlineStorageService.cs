/*
 * Storage service that ignores its player, file and stream arguments and returns new empty tasks.
 * Executing one marks it succeeded, while its Result stays at the default for its type, so uploads
 * yield no ID and reads yield no object.
 */
using System.IO;
using Carbon.Online;
using Carbon.Online.Storage;
using Systems.Online.Null.Tasks;

namespace Systems.Online.Null.Services
{
    // Service implementation for Null Services
    public class NullOnlineStorageService : IStorageService
    {

        public IRequest<EmptyResponse> DownloadStorageObject(string playerId, string filename, string fileDir)
        {
            return (new NullOnlineDownloadStorageTask());
        }

        public IRequest<IStorageObject> GetStorageObject(string playerId, string filename)
        {
            return (new NullOnlineGetStorageTask());
        }

        public IRequest<string> UploadStorageObject(string playerId, string filename, Stream storageData)
        {
            return (new NullOnlineWriteStorageTask());
        }
    }
}
