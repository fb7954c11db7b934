/*
 * Same flow as the Server Explorer action, offered under the Agent Explorer permission string, and
 * it runs the same AgentRevenueAdjustmentActionLogic.
 */
using System;
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments
{
    class AgentRevenueAdjustmentForAgentAction : SingleSelectionAction
    {
        public override String GetCaption()
        {
            return "Revenue adjustment";
        }

        protected override string Permission => "Make agent revenue adjustment (Agent Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            // Throws InvalidCastException for any selection that is not a BLAgentSummaryInfo.
            var agent = ((BLAgentSummaryInfo) selectedObject);
            new AgentRevenueAdjustmentActionLogic(agent.AgentInfo, agent.NetRevenue, agent.Server).Call();
        }
    }
}
