using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the simulator strategy statuses that enabling and disabling start from.
    /// </summary>
    public class BLBotStrategyStatus
    {
        public BLBotStrategyStatus(TBotStrategyStatus status)
        {
            Active = new BLBaseGUID(0, status.active);
            Inactive = new BLBaseGUID(0, status.inactive);
        }

        public BLBaseGUID Active { get; }
        public BLBaseGUID Inactive { get; }
    }
}
