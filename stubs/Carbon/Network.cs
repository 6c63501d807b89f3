// Stand-in for the Carbon framework: Carbon.Network, Carbon.Network.Session and their null parts
using Carbon.Network.Session;

namespace Carbon.Network
{
    public struct NetworkPlayerID
    {
        public NetworkPlayerID(int id)
        {
            Value = id;
        }

        public int Value { get; }
    }

    public interface IConnectionManager
    {
        void Update();
    }

    public abstract class TransportLayerBase
    {
        public abstract void Update();
    }

    public interface INetworkPlayerIDManager
    {
        NetworkPlayerID LocalPlayerId { get; }
    }

    public interface INetworkService
    {
        string Name { get; }

        IConnectionManager ConnectionManager { get; }

        ISessionConnectionManager SessionConnectionManager { get; }

        TransportLayerBase TransportLayer { get; }

        void Shutdown();
    }

    // No connections
    public class NullConnectionManager : IConnectionManager
    {
        public void Update()
        {
        }
    }

    // No traffic
    public class NullTransportLayer : TransportLayerBase
    {
        public override void Update()
        {
        }
    }

    // Keeps the local id it is given
    public class NullNetworkPlayerIDManager : INetworkPlayerIDManager
    {
        public NullNetworkPlayerIDManager(NetworkPlayerID localPlayerId)
        {
            LocalPlayerId = localPlayerId;
        }

        public NetworkPlayerID LocalPlayerId { get; }
    }
}

namespace Carbon.Network.Session
{
    public interface ISessionConnectionManager
    {
        void Update();
    }

    // No sessions
    public class NullSessionConnectionManager : ISessionConnectionManager
    {
        public void Update()
        {
        }
    }
}
