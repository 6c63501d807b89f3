/*
 * Holds the transport layer, connection manager and session connection manager that a subclass
 * hands to Initialize, and advances them together once per Update call: transport first, then
 * connections, then sessions. Initialize must run before the first Update, since Update calls each
 * stored part without a null check.
 */
using Carbon.Network;
using Carbon.Network.Session;

namespace Systems.Online.Network
{
    // Base of a network service: keeps the framework's network parts and pumps them once a frame
    public abstract class NetworkService
    {
        public IConnectionManager ConnectionManager => (mConnectionManager);

        public ISessionConnectionManager SessionConnectionManager => (mSessionConnectionManager);

        public TransportLayerBase TransportLayer => (mTransportLayer);

        public void Update()
        {
            mTransportLayer.Update();
            mConnectionManager.Update();
            mSessionConnectionManager.Update();
        }

        /// <summary>
        /// Protected, so only a subclass supplies the parts. A later call replaces all four
        /// references.
        /// </summary>
        protected void Initialize(ISessionConnectionManager sessionConnectionManager,
                                  IConnectionManager connectionManager,
                                  TransportLayerBase transportLayer,
                                  INetworkPlayerIDManager playerIdManager)
        {
            mSessionConnectionManager = sessionConnectionManager;
            mConnectionManager = connectionManager;
            mTransportLayer = transportLayer;
            mPlayerIdManager = playerIdManager;
        }

        // !PRIVATE
        private ISessionConnectionManager mSessionConnectionManager;
        private IConnectionManager mConnectionManager;
        private TransportLayerBase mTransportLayer;
        private INetworkPlayerIDManager mPlayerIdManager;
    }
}
