/*
 * Authentication task with no result; executing it only marks it succeeded.
 */
using Carbon.Online.Authentication;

namespace Systems.Online.Null.Tasks
{
    public class NullOnlineAuthenticateSessionTask : NullOnlineTaskBase<IOnlineSession>
    {
    }
}
