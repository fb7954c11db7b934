/*
 * Wraps four promo usage status values from the transport layer as BLBaseGUID objects in readonly
 * fields, each exposed through a read-only property.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLPromoUsageStatuses
    {
        private readonly BLBaseGUID failed;
        private readonly BLBaseGUID need_approval;
        private readonly BLBaseGUID pending;
        private readonly BLBaseGUID successful;

        /// <summary>
        /// Each field is assigned only here and cannot change afterwards. A null promoUsageStatuses
        /// throws before any field is set.
        /// </summary>
        public BLPromoUsageStatuses(TPromoUsageStatuses promoUsageStatuses)
        {
            this.failed = new BLBaseGUID(0, promoUsageStatuses.FAILED);
            this.need_approval = new BLBaseGUID(0, promoUsageStatuses.NEED_APPROVAL);
            this.pending = new BLBaseGUID(0, promoUsageStatuses.PENDING);
            this.successful = new BLBaseGUID(0, promoUsageStatuses.SUCCESSFUL);
        }

        public BLBaseGUID Failed { get { return failed; } }
        public BLBaseGUID NeedApproval { get { return need_approval; } }
        public BLBaseGUID Pending { get { return pending; } }
        public BLBaseGUID Successful { get { return successful; } }
    }
}
