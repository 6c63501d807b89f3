/*
 * Stats-update task that drops the updates it is given and holds a new EmptyResponse as its result
 * from construction.
 */
using System.Collections.Generic;
using Carbon.Online;
using Carbon.Online.Statistics;

namespace Systems.Online.Null.Tasks
{
    // Represents a request made by the game
    public class NullOnlineUpdatePlayerStatsTask : NullOnlineTaskBase<EmptyResponse>
    {
        public NullOnlineUpdatePlayerStatsTask(IEnumerable<IStatistic> statUpdates)
        {
            mTaskResult = new EmptyResponse();
        }
    }
}
