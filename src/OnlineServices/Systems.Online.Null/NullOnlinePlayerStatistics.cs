/*
 * Player statistics built from statistic attributes. Load clears the dictionary and adds one
 * zero-valued statistic for each Integer attribute, keyed by the attribute ID as text. Statistics
 * exposes the dictionary values, and PlayerId is always empty.
 */
using System;
using System.Collections.Generic;
using Carbon.Online.Statistics;

namespace Systems.Online.Null
{
    class NullOnlinePlayerStatistics : IPlayerStatistics
    {
        public string PlayerId { get; }

        public IEnumerable<IStatistic> Statistics => (mStatistics.Values);

        public NullOnlinePlayerStatistics(IEnumerable<StatisticAttribute> statisticAttributes)
        {
            PlayerId = string.Empty;
            mStatistics = new Dictionary<string, IStatistic>();

            mStatisticAttributes = statisticAttributes;
        }

        public bool Load()
        {
            // Clearing first lets repeated Load calls rebuild the set instead of hitting duplicate
            // keys.
            mStatistics.Clear();

            foreach (var statistic in mStatisticAttributes)
            {
                switch (statistic.ValueType)
                {
                    case StatisticValueType.Integer:
                        {
                            // Two attributes with the same ID would make Add throw; attributes of
                            // any other value type add nothing.
                            mStatistics.Add(statistic.ID.ToString(), new Systems.Online.Statistics.PlayerStatistic() { Id = statistic.ID.ToString(), Value = 0 });
                            break;
                        }
                }
            }

            return true;
        }

        readonly Dictionary<string, IStatistic> mStatistics;
        readonly IEnumerable<StatisticAttribute> mStatisticAttributes;
    }
}
