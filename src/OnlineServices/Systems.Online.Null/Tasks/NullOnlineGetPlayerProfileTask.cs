/*
 * Task whose Result holds a new null player profile from construction, before Execute is called.
 */
using Carbon.Online.Profile;

namespace Systems.Online.Null.Tasks
{
    public class NullOnlineGetPlayerProfileTask : NullOnlineTaskBase<IPlayerProfile>
    {
        public NullOnlineGetPlayerProfileTask()
        {
            mTaskResult = new NullOnlinePlayerProfile();
        }
    }
}
