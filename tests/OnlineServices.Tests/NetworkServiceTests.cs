/*
 * Checks that one NetworkService.Update calls each of its three parts exactly once, and that the
 * getters return the very instances handed to Initialize.
 */
using Carbon.Network;
using Carbon.Network.Session;
using Systems.Online.Network;
using Xunit;

namespace OnlineServices.Tests
{
    // Each frame pumps every network part once
    public class NetworkServiceTests
    {
        /// <summary>
        /// One type plays all three parts. Its override of the abstract TransportLayerBase.Update
        /// also implements both interfaces' Update, so each instance counts every call made to it.
        /// </summary>
        class CountingParts : TransportLayerBase, IConnectionManager, ISessionConnectionManager
        {
            public int Frames { get; private set; }

            public override void Update() => Frames++;
        }

        class CountedNetworkService : NetworkService
        {
            public CountedNetworkService(CountingParts transport, CountingParts connections, CountingParts sessions)
            {
                // Initialize takes sessions, connections and transport in that order, the reverse
                // of this constructor's order. The player id manager is null, which works because
                // NetworkService.Update never reads it.
                Initialize(sessions, connections, transport, null);
            }
        }

        [Fact]
        public void UpdatePumpsEachPartOnce()
        {
            CountingParts transport = new CountingParts(), connections = new CountingParts(), sessions = new CountingParts();
            var service = new CountedNetworkService(transport, connections, sessions);

            service.Update();

            Assert.Equal(new[] { 1, 1, 1 }, new[] { transport.Frames, connections.Frames, sessions.Frames });
            // The counts alone cannot catch two swapped parts, since each count is 1, so identity
            // checks pin each getter to its own instance.
            Assert.Same(connections, service.ConnectionManager);
            Assert.Same(sessions, service.SessionConnectionManager);
            Assert.Same(transport, service.TransportLayer);
        }
    }
}
