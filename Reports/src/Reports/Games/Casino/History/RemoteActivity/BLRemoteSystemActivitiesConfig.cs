using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    /// <summary>
    /// The activities that remote systems report (transfers, bets, wins...), as the session data
    /// lists them.
    /// </summary>
    public class BLRemoteSystemActivitiesConfig
    {
        public BLRemoteSystemActivitiesConfig(IEnumerable<TRemoteSystemActivity> activities)
        {
            AllActivities = activities.ToDictionary(activity => TLConverterBase.GetBaseGUID(activity.guid), activity => activity.name);
        }

        /// <summary>
        /// The name of each activity, by its id.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> AllActivities { get; }
    }
}
