/*
 * Storage-read task that succeeds on Execute while its Result stays null.
 */
using Carbon.Online.Storage;

namespace Systems.Online.Null.Tasks
{
    public class NullOnlineGetStorageTask : NullOnlineTaskBase<IStorageObject>
    {
    }
}
