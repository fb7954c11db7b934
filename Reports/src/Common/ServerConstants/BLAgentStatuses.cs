/*
 * Holds the server's active and pending agent status ids, each built once at construction as a
 * BLBaseGUID from 0 and the server's number.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the agent account statuses.
    /// </summary>
    public class BLAgentStatuses
    {
        public BLAgentStatuses(TAgentStatuses statuses)
        {
            Active = new BLBaseGUID(0, statuses.active);
            Pending = new BLBaseGUID(0, statuses.pending);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Pending { get; }
    }
}
