/*
 * Bundles the null services behind the online-services interface. The provider creates its
 * network, profile, inventory and statistics services once and forwards each frame's Update to
 * them. Bind and Unbind pass the attribute database on to the statistics service, which needs it
 * before player stats can be retrieved. Market, storage, UGC and host matchmaking are fixed
 * placeholder instances, and Status starts as NotInitialized with a public setter.
 */
using Carbon.Attributes;
using Carbon.Core;
using Carbon.Core.Services;
using Carbon.Network;
using Carbon.Online;
using Carbon.Online.Analytics;
using Carbon.Online.Authentication;
using Carbon.Online.Inventory;
using Carbon.Online.MatchMaking;
using Carbon.Online.Profile;
using Carbon.Online.Social;
using Carbon.Online.Statistics;
using Carbon.Online.Storage;
using Carbon.Online.UGC;
using Systems.Online.Null.Services;

namespace Systems.Online.Null
{

    //  Service implementation for  Null Services
    public class NullOnlineServiceProvider : IOnlineServices, IPresUpdate, IUse<IAttributeDatabase>
    {
        /// <summary>
        /// The update order is network, profile, inventory, statistics, so within one frame the
        /// one-time profile and inventory callbacks fire before the statistics one.
        /// </summary>
        public void Update()
        {
            mNetworkService.Update();
            mNullOnlineProfileService.Update();
            mNullOnlineProfileInventoryService.Update();
            mStatistics.Update();
        }
        public string Name => ("Null Service Provider");

        public OnlineServiceStatus Status { get; set; }

        public INetworkService Networking => (mNetworkService);

        /// <summary>
        /// Each read creates a new authentication service, so no state is shared between reads.
        /// </summary>
        public IAuthenticationService Authentication => (new NullOnlineAuthenticationService());

        public IAnalyticsService Analytics { get; }

        public IProfileService Profiles => (mNullOnlineProfileService);

        public IProfileInventoryService Inventory => (mNullOnlineProfileInventoryService);

        /// <summary>
        /// Inventory and ProfileInventory return the same instance.
        /// </summary>
        public IProfileInventoryService ProfileInventory => (mNullOnlineProfileInventoryService);

        public IMarketService Market { get; } = new NullOnlineMarketService();

        public IStatisticsService Statistics => (mStatistics);

        public ISocialService Social { get; }

        public IMatchMakingClientService MatchMaking { get; }

        public IMatchMakingHostService MatchMakingHost { get; } = new NullOnlineMatchMakingHostService();

        public IStorageService Storage { get; } = new NullOnlineStorageService();

        public IUGCService UGC { get; } = new NullOnlineUGCService();


        public NullOnlineServiceProvider()
        {
            Status = OnlineServiceStatus.NotInitialized;
        }

        public void Shutdown()
        {
        }

        /// <summary>
        /// The call goes through the interface because the statistics service implements Bind
        /// explicitly.
        /// </summary>
        public void Bind(IAttributeDatabase service)
        {
            ((IUse<IAttributeDatabase>)mStatistics).Bind(service);
        }

        public void Unbind(IAttributeDatabase service)
        {
            ((IUse<IAttributeDatabase>)mStatistics).Unbind(service);
        }

        // !PRIVATE



        readonly NullOnlineNetworkService mNetworkService = new NullOnlineNetworkService();
        readonly NullOnlineProfileService mNullOnlineProfileService = new NullOnlineProfileService();
        readonly NullOnlineProfileInventoryService mNullOnlineProfileInventoryService = new NullOnlineProfileInventoryService();
        readonly NullOnlineStatisticsService mStatistics = new NullOnlineStatisticsService();

    }
}
