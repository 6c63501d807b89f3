/*
 * Profile service that hands out the null player profile: GetPlayerProfile returns a task
 * preloaded with it, and Update announces it once through OnPlayerProfileChanged.
 */
using Carbon.Online;
using Carbon.Online.Profile;
using Systems.Online.Null.Tasks;

namespace Systems.Online.Null.Services
{
    // Service implementation for Null Services
    public class NullOnlineProfileService : IProfileService
    {
        private const string kPlayerId = "Null_Player";

        public event OnPlayerProfileChanged OnPlayerProfileChanged;

        public IRequest<IPlayerProfile> GetPlayerProfile()
        {
            return (new NullOnlineGetPlayerProfileTask());
        }

        private bool mCallbackJustRegistered = false;

        public void Update()
        {
            // Waits until a handler is attached, then fires once; later subscribers get no call
            // from Update.
            if (!mCallbackJustRegistered && OnPlayerProfileChanged != null)
            {
                OnPlayerProfileChanged(kPlayerId, new NullOnlinePlayerProfile());
                mCallbackJustRegistered = true;
            }
        }
    }
}
