/*
 * Report row for an agent revenue adjustment that reuses BLAgentAdjustment for all its data and
 * changes only the caption and the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    [ClassVersion("1.5")]
    class BLAgentAdjustmentRevenue : BLAgentAdjustment
    {
        protected BLAgentAdjustmentRevenue(TAgentAdjustment adjustment, IServer server) : base(adjustment, server)
        {
        }

        protected BLAgentAdjustmentRevenue()
        {
        }

        public override string GetCaption()
        {
            return "Agent Revenue Adjustment";
        }

        public override string[] GetOrderProperties()
        {
            // This class declares no properties, so these names refer to properties inherited from
            // BLAgentAdjustment.
            return new[]
            {
                "Face", "Date", "Initiator", "Agent", "Amount", "Comment"
            };
        }
    }
}
