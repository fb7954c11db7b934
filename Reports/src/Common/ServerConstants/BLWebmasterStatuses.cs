/*
 * Reads four affiliate account status ids from the transport into read-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the affiliate account statuses.
    /// </summary>
    public class BLWebmasterStatuses
    {
        public BLWebmasterStatuses(TWebmasterStatuses statuses)
        {
            Active = new BLBaseGUID(0, statuses.active);
            Locked = new BLBaseGUID(0, statuses.locked);
            Pending = new BLBaseGUID(0, statuses.pending);
            // Unlike BLPlayerStatus, this class has no Deleted or Restricted id, so those player
            // statuses have no affiliate counterpart here.
            Failed = new BLBaseGUID(0, statuses.failed);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Locked { get; }
        public BLBaseGUID Pending { get; }
        public BLBaseGUID Failed { get; }
    }
}
