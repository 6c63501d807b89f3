/*
 * Upload task that succeeds on Execute with a null string as its result.
 */
using Carbon.Online;

namespace Systems.Online.Null.Tasks
{
    public class NullOnlineWriteStorageTask : NullOnlineTaskBase<string>
    {
    }
}
