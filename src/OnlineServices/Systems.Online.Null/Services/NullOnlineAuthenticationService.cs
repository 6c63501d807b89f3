/*
 * Authentication that ignores the claim and returns a fresh task with no result; executing that
 * task marks it succeeded without producing a session.
 */
using Carbon.Online;
using Carbon.Online.Authentication;
using Carbon.Network;
using Systems.Online.Null.Tasks;

namespace Systems.Online.Null.Services
{
    // Service implementation for  NullOnline Services
    public class NullOnlineAuthenticationService : IAuthenticationService
    {
        public IRequest<IOnlineSession> AuthenticateSession(IAuthenticationClaim token)
        {
            return (new NullOnlineAuthenticateSessionTask());
        }
    }
}
