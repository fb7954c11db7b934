/*
 * Agent Explorer action for a compulsory cashout of the selected agent. No cashout request exists
 * here, so it builds AgentCashoutApproveActionLogic from the agent's info. It also passes the
 * permission name that decides whether payment means can be viewed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class AgentCompulsoryCashoutAction : SingleSelectionAction
    {
        #region implemented abstract member of ReportAction

        public override string GetCaption()
        {
            return "Compulsory cashout";
        }

        #endregion

        #region implemented abstract member of SingleSelectionReportAction

        protected override string Permission => "Make compulsory cashout (Agent Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentSummaryInfo agentInfo = (BLAgentSummaryInfo)selectedObject;
            new AgentCashoutApproveActionLogic(agentInfo.AgentInfo, "View payment means (Agent Explorer)", agentInfo.Server).Call();
        }

        #endregion
    }
}
