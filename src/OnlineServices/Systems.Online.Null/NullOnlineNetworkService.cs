/*
 * Builds a network service from do-nothing parts and exposes it through the network service
 * interface. NullNetworkService hands its base class empty session, connection, transport and
 * player-ID managers. NullOnlineNetworkService owns one such instance, forwards its per-frame
 * Update to it and reads its managers through it.
 */
using Carbon.Core;
using Carbon.Network;
using Carbon.Network.Session;
using Systems.Online.Network;

namespace Systems.Online.Null
{

    public sealed class NullNetworkService : NetworkService
    {
        /// <summary>
        /// Fixed ID given to the player-ID manager as the local player, shared by every instance.
        /// </summary>
        public static readonly NetworkPlayerID NullOnlineLocalPlayerId = new NetworkPlayerID(733755666);

        public NullNetworkService()
        {
            // The base class receives the four parts in this order: session connections,
            // connections, transport, then player IDs.
            base.Initialize(new NullSessionConnectionManager(),
                            new NullConnectionManager(),
                            new NullTransportLayer(),
                            new NullNetworkPlayerIDManager(NullOnlineLocalPlayerId));
        }
    }
}

namespace Systems.Online.Null.Services
{
    //  Service implementation for  Null Services
    public class NullOnlineNetworkService : INetworkService, IPresUpdate
    {
        public NullOnlineNetworkService()
        {
            mNetworkService = new NullNetworkService();
        }


        // IPresUpdate

        /// <summary>
        /// Do whatever you want in your service to be treated in a per frame basis
        /// </summary>
        public void Update()
        {
            mNetworkService.Update();
        }


        // INetworkService

        public string Name => ("Null Network Service");

        public IConnectionManager ConnectionManager => (mNetworkService.ConnectionManager);

        public ISessionConnectionManager SessionConnectionManager => (mNetworkService.SessionConnectionManager);

        public TransportLayerBase TransportLayer => (mNetworkService.TransportLayer);



        public void Shutdown()
        {
            mNetworkService = null;
        }

        // !PRIVATE
        private NetworkService mNetworkService;
    }
}
