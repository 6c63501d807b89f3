// Stand-in for the Carbon framework: Carbon.Online and its service namespaces
using System.Collections.Generic;
using System.IO;
using Carbon.Attributes;
using Carbon.Network;
using Carbon.Online.Analytics;
using Carbon.Online.Authentication;
using Carbon.Online.Inventory;
using Carbon.Online.Market;
using Carbon.Online.MatchMaking;
using Carbon.Online.Profile;
using Carbon.Online.Social;
using Carbon.Online.Statistics;
using Carbon.Online.Storage;
using Carbon.Online.UGC;

namespace Carbon.Online
{
    public enum OnlineServiceStatus
    {
        NotInitialized
    }

    public enum RequestStatus
    {
        Pending,
        Succeded,
        Terminated
    }

    public delegate void RequestStatusChanged(IRequest request, RequestStatus status);

    public interface IRequestError { }

    public class EmptyResponse { }

    public interface IRequest
    {
        event RequestStatusChanged StateChanged;

        RequestStatus Status { get; set; }

        bool Execute();

        bool Terminate();

        IRequestError Error { get; }
    }

    public interface IRequest<T> : IRequest
    {
        T Result { get; set; }
    }

    public interface IOnlineServices
    {
        string Name { get; }

        OnlineServiceStatus Status { get; set; }

        INetworkService Networking { get; }

        IAuthenticationService Authentication { get; }

        IAnalyticsService Analytics { get; }

        IProfileService Profiles { get; }

        IProfileInventoryService Inventory { get; }

        IProfileInventoryService ProfileInventory { get; }

        IMarketService Market { get; }

        IStatisticsService Statistics { get; }

        ISocialService Social { get; }

        IMatchMakingClientService MatchMaking { get; }

        IMatchMakingHostService MatchMakingHost { get; }

        IStorageService Storage { get; }

        IUGCService UGC { get; }

        void Shutdown();
    }
}

namespace Carbon.Online.Tool
{
    public interface IOnlineToolServices
    {
        string Name { get; }

        IUGCService UGC { get; }

        void Shutdown();
    }
}

namespace Carbon.Online.Analytics
{
    public interface IAnalyticsService { }
}

namespace Carbon.Online.Social
{
    public interface ISocialService { }
}

namespace Carbon.Online.Authentication
{
    public interface IOnlineSession { }

    public interface IAuthenticationClaim { }

    public interface IAuthenticationService
    {
        IRequest<IOnlineSession> AuthenticateSession(IAuthenticationClaim token);
    }
}

namespace Carbon.Online.Profile
{
    public delegate void OnPlayerProfileChanged(string playerId, IPlayerProfile profile);

    public interface IPlayerAvatar
    {
        byte[] RawData { get; }

        string AssetDescriptor { get; }

        int Width { get; }

        int Height { get; }

        bool IsVaid { get; }
    }

    public interface IPlayerProfile
    {
        IPlayerAvatar Avatar { get; }

        string Id { get; }

        string DisplayName { get; }
    }

    public interface IProfileService
    {
        event OnPlayerProfileChanged OnPlayerProfileChanged;

        IRequest<IPlayerProfile> GetPlayerProfile();

        void Update();
    }
}

namespace Carbon.Online.Market
{
    public struct MarketCatalogItemID { }

    public interface IMarketItem { }

    public delegate void OnMarketCatalogRetrieved(IMarketCatalog catalog);

    public interface IMarketCatalog
    {
        string CurrencyCode { get; }

        IEnumerable<IMarketItem> VirtualCurrencies { get; }

        IEnumerable<IMarketItem> Items { get; }

        IMarketItem GetVirtualCurrencyItem(MarketCatalogItemID uniqueID);

        IMarketItem GetItem(MarketCatalogItemID uniqueID);

        IMarketItem GetItemByAttributeID(string attributeID);
    }
}

namespace Carbon.Online.Inventory
{
    public enum PurchaseCurrencyType
    {
        Virtual,
        Real
    }

    public interface IProfileItem { }

    public interface IProfileInventoryUpdate { }

    public delegate void OnProfileInventoryRetrieved(IProfileInventory inventory);

    public delegate void OnProfileInventoryChanged(IProfileInventoryUpdate update, IProfileInventory inventory);

    public interface IProfileInventory
    {
        int NumItemsInInventory { get; }

        int GetVirtualCurrencyAmount(int currencyType);

        int OwnedQuantity(MarketCatalogItemID uniqueID);

        IProfileItem FindItem(MarketCatalogItemID uniqueID);

        IProfileItem FindItemByAttributeID(string attributeID);

        IEnumerable<IProfileItem> Items { get; }
    }

    public interface IProfileInventoryService
    {
        event OnProfileInventoryRetrieved OnProfileInventoryRetrieved;

        event OnProfileInventoryChanged OnProfileInventoryChanged;

        IProfileInventory Inventory { get; }

        bool GetProfileInventory();

        bool GrantItem(MarketCatalogItemID uniqueID);

        bool ConsumeItem(MarketCatalogItemID uniqueID, int quantityToConsume);

        IRequest<IProfileInventoryUpdate> StartItemPurchase(MarketCatalogItemID uniqueID, PurchaseCurrencyType currencyTypeToPay);

        void Update();
    }
}

namespace Carbon.Online.Statistics
{
    public enum StatisticValueType
    {
        Integer,
        Float
    }

    public enum RankMatchType
    {
        Ranked,
        Unranked
    }

    public enum RankMatchFaction
    {
        First,
        Second
    }

    public struct RankMatchRegion { }

    public class StatisticAttribute
    {
        public string ID { get; set; }

        public StatisticValueType ValueType { get; set; }
    }

    public class StatisticAttributesLookup { }

    public interface IPlayerLeaderboard { }

    public interface IStatistic
    {
        string Id { get; set; }

        int Value { get; set; }
    }

    public interface IPlayerStatistics
    {
        string PlayerId { get; }

        IEnumerable<IStatistic> Statistics { get; }

        bool Load();
    }

    public delegate void OnPlayerStatisticsUpdated(IEnumerable<IStatistic> statistics);

    public delegate void OnPlayerLeaderboardReceived(IPlayerLeaderboard leaderboard);

    public interface IStatisticsService
    {
        event OnPlayerStatisticsUpdated OnPlayerStatisticsUpdated;

        event OnPlayerLeaderboardReceived OnPlayerLeaderboardReceived;

        IRequest<IPlayerStatistics> RetrievePlayerStats();

        IRequest<EmptyResponse> UpdatePlayerStats(IEnumerable<IStatistic> statUpdates);

        IRequest<EmptyResponse> UpdatePlayerLeaderboard(string leaderboardId, int score, int[] details);

        IRequest<IPlayerLeaderboard> GetPlayerLeaderboard(string leaderboardId, int startPosition, int entryCount, bool friendsOnly);

        IRequest<IPlayerLeaderboard> GetPlayerLeaderboardAround(string userId, string leaderboardId, int entryCount, bool friendsOnly);

        string GetLeaderboardID(RankMatchRegion matchRegion, RankMatchType matchType);

        string GetLeaderboardID(RankMatchRegion matchRegion, RankMatchFaction matchFaction);

        RankMatchRegion GetPlayerMatchRegion();

        void ActivateGameOverlayToUser(string strPage, string userId);

        uint GetServerTime();

        int[] GetPlayerLeaderboardDetails(IPlayerLeaderboard playerleaderboard);

        void Update();

        IRequest<EmptyResponse> SetAchievement(string achievementID);

        IRequest<EmptyResponse> ResetAllStats();

        IRequest<EmptyResponse> ResetAchievement(string achievementID);
    }
}

namespace Carbon.Online.Storage
{
    public interface IStorageObject { }

    public interface IStorageService
    {
        IRequest<EmptyResponse> DownloadStorageObject(string playerId, string filename, string fileDir);

        IRequest<IStorageObject> GetStorageObject(string playerId, string filename);

        IRequest<string> UploadStorageObject(string playerId, string filename, Stream storageData);
    }
}

namespace Carbon.Online.MatchMaking
{
    public interface ILobbySession { }

    public interface ILobbyBeacon { }

    public interface IMatchMakingClientService { }

    public interface IMatchMakingHostService
    {
        IRequest<ILobbySession> CreateLobby(ILobbyBeacon beacon);

        IRequest<ILobbySession> AdvertiseLobby(string lobbyId, ILobbyBeacon beacon);

        IRequest<IPlayerProfile> AuthenticatePlayer(string lobbyId, string token);

        IRequest<EmptyResponse> RemovePlayer(string lobbyId, string playerId);

        IRequest<EmptyResponse> ChangeLobbyHost(string lobbyId, NetworkPlayerID newHostId, bool leaveLobby);

        void SetInGameplay(bool inGameplay);

        bool IsInGamePlay();
    }
}

namespace Carbon.Online.UGC
{
    public class UGCItemInfo { }

    public delegate void OnItemStatusChange(ulong itemID);

    public interface IUGCService
    {
        event OnItemStatusChange OnItemStatusChange;

        string PlatformName { get; }

        string PlatformAgreementText { get; }

        bool IsConnected { get; }

        IRequest<ulong> CreateItem();

        IRequest<EmptyResponse> EditItem(UGCItemInfo itemInfo, string changeInfo = null);

        IRequest<EmptyResponse> DeleteItem(ulong itemID);

        IRequest<IEnumerable<UGCItemInfo>> RetrieveInstalledItems();

        IRequest<IEnumerable<UGCItemInfo>> QueryUserPublishedItemsByKeyValueTag(string key, string value);

        IRequest<IEnumerable<UGCItemInfo>> QueryAllItemsByKeyValueTag(string key, string value);

        IRequest<IEnumerable<UGCItemInfo>> QueryAllItemsByText(string text);

        void ViewItem(ulong itemID);

        void ViewPlatformTerms();
    }
}
