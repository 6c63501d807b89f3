/*
 * Matchmaking host that does no work: every lobby and player request method returns null instead
 * of a request object, SetInGameplay discards its flag, and IsInGamePlay always reports false.
 */
using Carbon.Network;
using Carbon.Online;
using Carbon.Online.MatchMaking;
using Carbon.Online.Profile;

namespace Systems.Online.Null.Services
{
    // Service implementation for Null Services
    public class NullOnlineMatchMakingHostService : IMatchMakingHostService
    {
        /// <summary>
        /// Callers get null here, not a request, so they cannot subscribe to status changes or call
        /// Execute on the result.
        /// </summary>
        public IRequest<ILobbySession> CreateLobby(ILobbyBeacon beacon)
        {
            return null;
        }

        public IRequest<ILobbySession> AdvertiseLobby(string lobbyId, ILobbyBeacon beacon)
        {
            return null;
        }

        public IRequest<IPlayerProfile> AuthenticatePlayer(string lobbyId, string token)
        {
            return null;
        }

        public IRequest<EmptyResponse> RemovePlayer(string lobbyId, string playerId)
        {
            return null;
        }

        public IRequest<EmptyResponse> ChangeLobbyHost(string lobbyId, NetworkPlayerID newHostId, bool leaveLobby)
        {
            return null;
        }
        public void SetInGameplay(bool inGameplay)
        {
            
        }

        /// <summary>
        /// This is not tied to SetInGameplay; the value passed there is never stored.
        /// </summary>
        public bool IsInGamePlay()
        {
            return false;
        }
    }
}
