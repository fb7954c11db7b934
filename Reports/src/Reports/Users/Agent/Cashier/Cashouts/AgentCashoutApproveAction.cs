/*
 * Agent Explorer action that approves an agent cashout request. CheckState enables the action only
 * when the selected BLAgentCashout has the Opened status from the session constants. Execute wraps
 * the cashout in a BLNewAgentCashoutRequest and opens AgentCashoutApproveActionLogic for it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts
{
    internal class AgentCashoutApproveAction : SingleSelectionAction
    {
        #region implemented abstract member of ReportAction

        public override string GetCaption()
        {
            return "Cashout approve";
        }

        #endregion

        #region implemented abstract member of SingleSelectionReportAction

        protected override string Permission => "Approve agent cashout (Agent Explorer)";

        protected override bool CheckState(BLBase selectedObject)
        {
            BLAgentCashout cashoutRequest = (BLAgentCashout)selectedObject;
            BLBaseGUID openedStatus = SessionDataCache.Instance[cashoutRequest.Server].Constants.CashoutStatus.Opened;
            // Compares the selected status id with Opened, so requests that are already approved
            // or reversed leave the action disabled.
            return cashoutRequest.Status.Selected.Equals(openedStatus);
        }

        protected override void Execute(BLBase selectedObject)
        {
            BLAgentCashout cashout = (BLAgentCashout)selectedObject;
            // The permission name is passed on rather than checked here; the logic checks it to
            // decide whether payment means can be opened.
            new AgentCashoutApproveActionLogic(new BLNewAgentCashoutRequest(cashout), "View payment means (Agent Explorer)", cashout.Server).Call();
        }

        #endregion
    }
}
