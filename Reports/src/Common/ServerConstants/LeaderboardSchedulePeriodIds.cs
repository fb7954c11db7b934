/*
 * Copies five schedule period ids, from one-time to monthly, from the transport into read-only
 * properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the periods by which a contest setting runs its contests again.
    /// </summary>
    public class LeaderboardSchedulePeriodIds
    {
        public LeaderboardSchedulePeriodIds(TLeaderboardSchedulePeriods transport)
        {
            // Assignments run from OnlyOnce through Hourly, Daily and Weekly to Monthly, the same
            // order as the properties. Each one reads the upper-case transport field with the same
            // words.
            OnlyOnce = new BLBaseGUID(0L, transport.ONLY_ONCE);
            Hourly = new BLBaseGUID(0L, transport.HOURLY);
            Daily = new BLBaseGUID(0L, transport.DAILY);
            Weekly = new BLBaseGUID(0L, transport.WEEKLY);
            Monthly = new BLBaseGUID(0L, transport.MONTHLY);
        }

        public BLBaseGUID OnlyOnce { get; }

        public BLBaseGUID Hourly { get; }

        public BLBaseGUID Daily { get; }

        public BLBaseGUID Weekly { get; }

        public BLBaseGUID Monthly { get; }
    }
}
