/*
 * Task that builds and loads the statistics at construction, so Result already holds one zero
 * Integer statistic per attribute before Execute. Loading from null attributes throws here.
 */
using System.Collections.Generic;
using Carbon.Online.Statistics;

namespace Systems.Online.Null.Tasks
{
    public class NullOnlineRetrievePlayerStatsTask : NullOnlineTaskBase<IPlayerStatistics>
    {
        public NullOnlineRetrievePlayerStatsTask(IEnumerable<StatisticAttribute> statisticAttributes)
        {
            var retrievedStatistics = new NullOnlinePlayerStatistics(statisticAttributes);
            retrievedStatistics.Load();

            mTaskResult = retrievedStatistics;
        }
    }
}
