using Carbon.Online.Statistics;

namespace Systems.Online.Statistics
{
    // One statistic of a player
    public class PlayerStatistic : IStatistic
    {
        /// <summary>
        /// A plain settable pair, so callers build statistic updates directly.
        /// </summary>
        public string Id { get; set; }

        public int Value { get; set; }
    }
}
