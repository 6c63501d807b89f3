/*
 * Download task that completes on Execute without fetching anything.
 */
using Carbon.Online;
using Carbon.Online.Storage;

namespace Systems.Online.Null.Tasks
{
    public class NullOnlineDownloadStorageTask : NullOnlineTaskBase<EmptyResponse>
    {
    }
}
