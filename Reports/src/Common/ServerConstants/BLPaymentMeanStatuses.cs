using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the statuses of payment means: active and deleted.
    /// </summary>
    public class BLPaymentMeanStatuses
    {
        public BLPaymentMeanStatuses(TPaymentMeanStatuses statuses)
        {
            Active = new BLBaseGUID(0, statuses.active);
            Deleted = new BLBaseGUID(0, statuses.deleted);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Deleted { get; }
    }
}
