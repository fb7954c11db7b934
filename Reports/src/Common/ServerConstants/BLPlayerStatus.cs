/*
 * Converts the six player account statuses from the transport object into read-only ids, which are
 * set once in the constructor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the player account statuses.
    /// </summary>
    public class BLPlayerStatus
    {
        public BLPlayerStatus(TPlayerStatuses statuses)
        {
            // There is one assignment per status, in the same order as the properties below. The
            // constructor adds no defaults, so every status comes from the transport.
            Active = new BLBaseGUID(0, statuses.active);
            Deleted = new BLBaseGUID(0, statuses.deleted);
            Failed = new BLBaseGUID(0, statuses.failed);
            Locked = new BLBaseGUID(0, statuses.locked);
            Pending = new BLBaseGUID(0, statuses.pending);
            Restricted = new BLBaseGUID(0, statuses.restricted);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Deleted { get; }
        public BLBaseGUID Failed { get; }
        public BLBaseGUID Locked { get; }
        public BLBaseGUID Pending { get; }
        public BLBaseGUID Restricted { get; }
    }
}
