/*
 * Reads the five payment operation statuses from the transport object once and keeps them as
 * read-only ids.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the statuses of payment operations: approved, failed, locked, pending and started.
    /// </summary>
    public class BLPaymentOperationStatuses
    {
        public BLPaymentOperationStatuses(TPaymentOperationStatuses statuses)
        {
            // Each property takes the transport field of the same name. None is derived, so the
            // statuses available here are exactly the fields read below.
            Approved = new BLBaseGUID(0, statuses.approved);
            Failed = new BLBaseGUID(0, statuses.failed);
            Locked = new BLBaseGUID(0, statuses.locked);
            Pending = new BLBaseGUID(0, statuses.pending);
            Started = new BLBaseGUID(0, statuses.started);
        }

        public BLBaseGUID Approved { get; }
        public BLBaseGUID Failed { get; }
        public BLBaseGUID Locked { get; }
        public BLBaseGUID Pending { get; }
        public BLBaseGUID Started { get; }
    }
}
