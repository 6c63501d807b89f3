/*
 * Drives NullOnlineServiceProvider and its tool counterpart as a host would, and pins down the
 * contracts the host relies on. Bind needs exactly one StatisticAttributesLookup. Requests start
 * Pending and move to Succeded or Terminated, with StateChanged raised only on a change. Some
 * announcements reach a handler registered after the first Update exactly once. Services the
 * backend lacks answer null, empty or false. Each test builds its own provider, so no state is
 * shared between tests.
 */
using System;
using System.Collections.Generic;
using Carbon.Attributes;
using Carbon.Network;
using Carbon.Network.Session;
using Carbon.Online;
using Carbon.Online.Inventory;
using Carbon.Online.Market;
using Carbon.Online.Profile;
using Carbon.Online.Statistics;
using Systems.Online.Null;
using Systems.Online.Statistics;
using Xunit;

namespace OnlineServices.Tests
{
    // The jobs, as a host runs the Null backend
    public class NullOnlineServiceProviderTests
    {
        /// <summary>
        /// Binds a database with one Integer statistic, one Float statistic and the single lookup
        /// that Bind requires. The statistics tests rely on the Float one being left out.
        /// </summary>
        static NullOnlineServiceProvider BoundProvider()
        {
            var provider = new NullOnlineServiceProvider();
            provider.Bind(new AttributeDatabase(
                new StatisticAttribute { ID = "kills", ValueType = StatisticValueType.Integer },
                new StatisticAttribute { ID = "accuracy", ValueType = StatisticValueType.Float },
                new StatisticAttributesLookup()));
            return (provider);
        }

        [Fact]
        public void ProviderRunsFromBindToShutdown()
        {
            var provider = new NullOnlineServiceProvider();
            // Before Bind, the status is NotInitialized.
            Assert.Equal(OnlineServiceStatus.NotInitialized, provider.Status);
            var database = new AttributeDatabase(new StatisticAttributesLookup());

            provider.Bind(database);
            provider.Update();

            Assert.Equal("Null Service Provider", provider.Name);
            Assert.NotNull(provider.Networking);
            Assert.NotNull(provider.Authentication);
            Assert.NotNull(provider.Profiles);
            // Both inventory properties must return one and the same instance.
            Assert.Same(provider.Inventory, provider.ProfileInventory);
            Assert.NotNull(provider.Market);
            Assert.NotNull(provider.Statistics);
            Assert.NotNull(provider.MatchMakingHost);
            Assert.NotNull(provider.Storage);
            Assert.NotNull(provider.UGC);
            provider.Unbind(database);
            provider.Shutdown();
        }

        [Fact]
        public void NetworkingExposesTheNullParts()
        {
            // Networking is read without any Bind. The cast below needs it to also implement
            // IPresUpdate, or an InvalidCastException is thrown.
            var networking = new NullOnlineServiceProvider().Networking;

            ((Carbon.Core.IPresUpdate)networking).Update();

            Assert.Equal("Null Network Service", networking.Name);
            // IsType demands the exact type, so a subclass of a null part would fail.
            Assert.IsType<NullConnectionManager>(networking.ConnectionManager);
            Assert.IsType<NullSessionConnectionManager>(networking.SessionConnectionManager);
            Assert.IsType<NullTransportLayer>(networking.TransportLayer);
        }

        [Fact]
        public void AuthenticationSucceeds()
        {
            var request = new NullOnlineServiceProvider().Authentication.AuthenticateSession(null);

            Assert.True(request.Execute());
            Assert.Equal(RequestStatus.Succeded, request.Status);
        }

        [Fact]
        public void ProfileIsTheNullPlayerAndIsAnnouncedOnceToARegisteredHandler()
        {
            var provider = new NullOnlineServiceProvider();
            var request = provider.Profiles.GetPlayerProfile();
            request.Execute();
            Assert.Equal(NullOnlinePlayerProfile.kNullPlayer, request.Result.Id);
            Assert.Equal("Null_Player", request.Result.DisplayName);
            // RawData must be an empty array, not null, since Assert.Empty throws on null.
            Assert.Empty(request.Result.Avatar.RawData);

            // One frame passes with no handler. A handler added afterwards must still get the
            // profile exactly once over the next two frames, so the announcement is neither lost
            // nor repeated.
            provider.Update();
            var changed = new List<string>();
            provider.Profiles.OnPlayerProfileChanged += (id, profile) => changed.Add(profile.Id);
            provider.Update();
            provider.Update();

            Assert.Equal(new[] { "Null_Player" }, changed);
        }

        [Fact]
        public void InventoryIsRetrievedEmptyOnTheFirstFrameAndOnRequest()
        {
            var provider = new NullOnlineServiceProvider();
            var retrieved = new List<IProfileInventory>();
            provider.Inventory.OnProfileInventoryRetrieved += retrieved.Add;

            // Here the handler is in place before the first frame. Two frames give one retrieval,
            // so only the first frame announces.
            provider.Update();
            provider.Update();
            Assert.Single(retrieved);
            // The count reaching 2 right after this call shows that the request raises the event
            // before returning.
            Assert.True(provider.Inventory.GetProfileInventory());

            Assert.Equal(2, retrieved.Count);
            Assert.Equal(0, retrieved[0].NumItemsInInventory);
            Assert.Empty(retrieved[1].Items);
            Assert.True(provider.Inventory.GrantItem(new MarketCatalogItemID()));
            Assert.True(provider.Inventory.ConsumeItem(new MarketCatalogItemID(), 1));
            // A purchase returns null instead of a request.
            Assert.Null(provider.Inventory.StartItemPurchase(new MarketCatalogItemID(), PurchaseCurrencyType.Real));
        }

        [Fact]
        public void MarketRetrievesTheCurrentCatalog()
        {
            var market = new NullOnlineServiceProvider().Market;
            var retrieved = new List<IMarketCatalog>();
            market.OnMarketCatalogRetrieved += retrieved.Add;

            // Each call announces whatever Catalog holds at that moment: first an empty catalog,
            // then the very replacement assigned just before.
            Assert.True(market.GetMarketCatalog());
            var replacement = new NullOnlineMarketCatalog();
            market.Catalog = replacement;
            market.GetMarketCatalog();

            Assert.Empty(retrieved[0].Items);
            Assert.Same(replacement, retrieved[1]);
        }

        [Fact]
        public void StatisticsListIntegerAttributesAtZero()
        {
            var provider = BoundProvider();

            // Of kills (Integer) and accuracy (Float), only kills is listed, at zero. The update
            // of kills to 3 is created before the check and executed after it, so it does not bear
            // on the listed value.
            var request = provider.Statistics.RetrievePlayerStats();
            request.Execute();
            var update = provider.Statistics.UpdatePlayerStats(new[] { new PlayerStatistic { Id = "kills", Value = 3 } });

            var statistic = Assert.Single(request.Result.Statistics);
            Assert.Equal("kills", statistic.Id);
            Assert.Equal(0, statistic.Value);
            Assert.True(update.Execute());
            Assert.Equal(RequestStatus.Succeded, update.Status);
        }

        [Fact]
        public void StatisticsAreAnnouncedOnceEmptyToARegisteredHandler()
        {
            var provider = BoundProvider();
            var updates = new List<IEnumerable<IStatistic>>();

            // Unlike RetrievePlayerStats, which lists kills, the announced sequence is empty. A
            // handler added after the first frame sees it once over two more frames.
            provider.Update();
            provider.Statistics.OnPlayerStatisticsUpdated += updates.Add;
            provider.Update();
            provider.Update();

            Assert.Empty(Assert.Single(updates));
        }

        [Fact]
        public void BindNeedsExactlyOneStatisticAttributesLookup()
        {
            var provider = new NullOnlineServiceProvider();

            // Both zero lookups and two lookups fail, while BoundProvider's single lookup passes.
            Assert.Throws<InvalidOperationException>(() => provider.Bind(new AttributeDatabase()));
            Assert.Throws<InvalidOperationException>(() => provider.Bind(
                new AttributeDatabase(new StatisticAttributesLookup(), new StatisticAttributesLookup())));
        }

        [Fact]
        public void StorageRequestsSucceedEmpty()
        {
            var storage = new NullOnlineServiceProvider().Storage;
            var requests = new IRequest[]
            {
                storage.DownloadStorageObject("Null_Player", "save", "saves"),
                storage.GetStorageObject("Null_Player", "save"),
                storage.UploadStorageObject("Null_Player", "save", null)
            };

            // Each Execute must return true and leave the request Succeded.
            foreach (var request in requests)
            {
                Assert.True(request.Execute());
                Assert.Equal(RequestStatus.Succeded, request.Status);
            }
            // These fresh requests are never executed, so their results are null even before any
            // Execute.
            Assert.Null(storage.GetStorageObject("Null_Player", "save").Result);
            Assert.Null(storage.UploadStorageObject("Null_Player", "save", null).Result);
        }

        [Fact]
        public void RequestRaisesStateChangedOnlyOnAChange()
        {
            IRequest request = new NullOnlineServiceProvider().Authentication.AuthenticateSession(null);
            var changes = new List<RequestStatus>();
            request.StateChanged += (sender, status) => changes.Add(status);

            // Setting the status to Pending, its present value, raises nothing. The first Execute
            // raises Succeded, and the second, already Succeded, raises nothing.
            request.Status = RequestStatus.Pending;
            request.Execute();
            request.Execute();

            Assert.Equal(new[] { RequestStatus.Succeded }, changes);
        }

        [Fact]
        public void TerminateRefusesASucceededOrTerminatedRequest()
        {
            var provider = new NullOnlineServiceProvider();
            var succeeded = provider.Authentication.AuthenticateSession(null);
            succeeded.Execute();
            var pending = provider.Profiles.GetPlayerProfile();

            // Terminate works only on a pending request. It gives true on the unexecuted profile
            // request, and false once a request is Succeded or already Terminated.
            Assert.False(succeeded.Terminate());
            Assert.True(pending.Terminate());
            Assert.Equal(RequestStatus.Terminated, pending.Status);
            Assert.False(pending.Terminate());
        }

        [Fact]
        public void MissingServicesAnswerNothing()
        {
            var provider = BoundProvider();
            var statistics = provider.Statistics;

            // Unsupported calls return null requests rather than failed ones, an empty leaderboard
            // id, and false for gameplay. Analytics, Social and MatchMaking are themselves null,
            // while MatchMakingHost and UGC exist.
            Assert.Null(statistics.GetPlayerLeaderboard("board", 0, 10, false));
            Assert.Null(statistics.UpdatePlayerLeaderboard("board", 1, new int[0]));
            Assert.Equal(string.Empty, statistics.GetLeaderboardID(statistics.GetPlayerMatchRegion(), RankMatchType.Ranked));
            Assert.Null(statistics.SetAchievement("first"));
            Assert.Null(statistics.ResetAllStats());
            Assert.Null(provider.MatchMakingHost.CreateLobby(null));
            Assert.False(provider.MatchMakingHost.IsInGamePlay());
            Assert.Equal("Null", provider.UGC.PlatformName);
            Assert.Null(provider.UGC.CreateItem());
            Assert.Null(provider.Analytics);
            Assert.Null(provider.Social);
            Assert.Null(provider.MatchMaking);
        }

        [Fact]
        public void ToolServicesRunWithoutUGC()
        {
            var tools = new NullOnlineToolsServiceProvider();

            // Update and Shutdown must run even though UGC is null.
            tools.Update();
            tools.Shutdown();

            Assert.Equal("Null Online Tool Services", tools.Name);
            Assert.Null(tools.UGC);
        }
    }
}
