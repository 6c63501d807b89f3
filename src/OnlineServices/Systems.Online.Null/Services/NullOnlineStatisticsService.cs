/*
 * Statistics service that keeps no data. Bind draws the statistic definitions from the attribute
 * database, and RetrievePlayerStats turns them into a task whose result holds one zero Integer
 * statistic per definition. Update raises OnPlayerStatisticsUpdated once, with an empty list,
 * after a handler is attached. Stat updates are accepted and discarded, and the leaderboard,
 * achievement and reset calls return null or empty strings.
 */
using System;
using System.Collections.Generic;
using Carbon.Attributes;
using Carbon.Online;
using Carbon.Online.Statistics;
using Carbon.Core;
using Carbon.Core.Collections.Extensions;
using Carbon.Core.Services;
using Systems.Online.Null.Tasks;

namespace Systems.Online.Null.Services
{
    // Service implementation for Null Services
    public class NullOnlineStatisticsService : IStatisticsService, IUse<IAttributeDatabase>
    {
        /// <summary>
        /// Guards the one-time statistics callback in Update.
        /// </summary>
        private bool mCallbackJustRegistered = false;
        private bool mCallbackLeaderboardRegistered = false;
        /// <summary>
        /// Filled by Bind and cleared by Unbind; RetrievePlayerStats passes it on without checking
        /// it.
        /// </summary>
        private IEnumerable<StatisticAttribute> mStatisticAttributes;

        // Statistics
        public event OnPlayerStatisticsUpdated OnPlayerStatisticsUpdated;
        public event OnPlayerLeaderboardReceived OnPlayerLeaderboardReceived;

        /// <summary>
        /// Bind must run first: with null attributes, the statistics Load inside the task throws
        /// from its foreach.
        /// </summary>
        public IRequest<IPlayerStatistics> RetrievePlayerStats()
        {
            return (new NullOnlineRetrievePlayerStatsTask(mStatisticAttributes));
        }

        /// <summary>
        /// The returned task ignores statUpdates and carries a fresh EmptyResponse.
        /// </summary>
        public IRequest<EmptyResponse> UpdatePlayerStats(IEnumerable<IStatistic> statUpdates)
        {
            return (new NullOnlineUpdatePlayerStatsTask(statUpdates));
        }

        public IRequest<EmptyResponse> UpdatePlayerLeaderboard(string leaderboardId, int score,
                                                               int[] details)
        {
            return null;
        }

        public IRequest<IPlayerLeaderboard> GetPlayerLeaderboard(string leaderboardId, int startPosition,
                                                                 int entryCount, bool friendsOnly)
        {
            return null;
        }

        public IRequest<IPlayerLeaderboard> GetPlayerLeaderboardAround(string userId, string leaderboardId,
                                                                       int entryCount, bool friendsOnly)
        {
            return null;
        }

        /// <summary>
        /// Both overloads return an empty string for any region, type or faction.
        /// </summary>
        public string GetLeaderboardID(RankMatchRegion matchRegion, RankMatchType matchType)
        {
            return string.Empty;
        }

        public string GetLeaderboardID(RankMatchRegion matchRegion, RankMatchFaction matchFaction)
        {
            return string.Empty;
        }

        public RankMatchRegion GetPlayerMatchRegion()
        {
            // Returns the default-constructed region.
            return new RankMatchRegion();
        }

        public void ActivateGameOverlayToUser(string strPage, string userId)
        {
        }

        public uint GetServerTime()
        {
            return 0;
        }

        public int[] GetPlayerLeaderboardDetails(IPlayerLeaderboard playerleaderboard)
        {
            return null;
        }

        StatisticAttributesLookup mStatisticsLookup;

        void IUse<IAttributeDatabase>.Bind(IAttributeDatabase service)
        {
            mStatisticAttributes = service.GetAll<StatisticAttribute>(true);
            // Expects the database to yield a single lookup entry.
            mStatisticsLookup = service.GetAll<StatisticAttributesLookup>(false).Single();
        }

        void IUse<IAttributeDatabase>.Unbind(IAttributeDatabase service)
        {
            // With the attributes cleared, a later RetrievePlayerStats needs a new Bind.
            mStatisticAttributes = null;
            mStatisticsLookup = null;
        }

        public void Update()
        {
            // Fires only after a handler is attached, and then just once.
            if (!mCallbackJustRegistered && OnPlayerStatisticsUpdated != null)
            {
                OnPlayerStatisticsUpdated(new List<IStatistic>());
                mCallbackJustRegistered = true;
            }

            // Only the flag is set; no leaderboard event is raised.
            if (!mCallbackLeaderboardRegistered && OnPlayerLeaderboardReceived != null)
            {
                mCallbackLeaderboardRegistered = true;
            }
        }

        public IRequest<EmptyResponse> SetAchievement(string achievementID)
        {
            return null;
        }

        public IRequest<EmptyResponse> ResetAllStats()
        {
            return null;
        }

        public IRequest<EmptyResponse> ResetAchievement(string achievementID)
        {
            return null;
        }
    }
}
