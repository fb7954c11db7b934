using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the prepaid card statuses that decide which cards may be deactivated or cancelled.
    /// </summary>
    public class BLPrepaidCardStatuses
    {
        public BLPrepaidCardStatuses(TPrepaidCardStatuses statuses)
        {
            Active = new BLBaseGUID(0, statuses.active);
            Inactive = new BLBaseGUID(0, statuses.inactive);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Inactive { get; }
    }
}
