/*
 * Turns the server's transport of manual payment processing statuses into BLBaseGUID ids, each
 * built from 0 and the transport's id, so that the client can compare statuses against them.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the processing statuses of manual payments: unprocessed, processed and deleted.
    /// </summary>
    public class BLPaymentProcessingStatuses
    {
        /// <summary>
        /// Each id is read once here and kept for the object's lifetime, since the properties below
        /// have only getters.
        /// </summary>
        public BLPaymentProcessingStatuses(TPaymentProcessingStatuses statuses)
        {
            Deleted = new BLBaseGUID(0, statuses.deleted);
            Processed = new BLBaseGUID(0, statuses.processed);
            Unprocessed = new BLBaseGUID(0, statuses.unprocessed);
        }

        public BLBaseGUID Deleted { get; }
        public BLBaseGUID Processed { get; }
        public BLBaseGUID Unprocessed { get; }
    }
}
