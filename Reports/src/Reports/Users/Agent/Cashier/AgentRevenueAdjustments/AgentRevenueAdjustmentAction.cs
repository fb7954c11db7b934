/*
 * Menu action that starts the revenue adjustment flow for one selected agent summary row, gated by
 * the Server Explorer permission string.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    class AgentRevenueAdjustmentAction : SingleSelectionAction
    {
        public override String GetCaption()
        {
            return "Revenue adjustment";
        }

        protected override string Permission => "Make agent revenue adjustment (Server Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            // The cast throws InvalidCastException if the selected object is not a
            // BLAgentSummaryInfo.
            var agent = ((BLAgentSummaryInfo)selectedObject);
            new AgentRevenueAdjustmentActionLogic(agent.AgentInfo, agent.NetRevenue, agent.Server).Call();
        }
    }
}
