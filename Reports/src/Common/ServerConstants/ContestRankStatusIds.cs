using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the statuses of a participant's rank in a contest.
    /// </summary>
    public class ContestRankStatusIds
    {
        public ContestRankStatusIds(TContestRankStatuses transport)
        {
            Excluded = new BLBaseGUID(0L, transport.EXCLUDED);
            Paid = new BLBaseGUID(0L, transport.PAID);
            Unpaid = new BLBaseGUID(0L, transport.UNPAID);
        }

        public BLBaseGUID Excluded { get; }

        public BLBaseGUID Paid { get; }

        public BLBaseGUID Unpaid { get; }
    }
}
