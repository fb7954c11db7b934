/*
 * Agent Explorer counterpart of MakeAgentPaymentAction, checked against its own permission string.
 * Execute takes the one selected agent summary row and starts MakeAgentPaymentActionLogic for that
 * agent alone, using the server the row belongs to.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
	public class MakeAgentPaymentForAgentAction : SingleSelectionAction
	{
		#region implemented abstract member of ReportAction

		public override string GetCaption()
		{
			return "Revenue payment";
		}

		#endregion

		#region implemented abstract member of SingleSelectionReportAction

		protected override string Permission
		{
			get { return "Make agent revenue payment (Agent Explorer)"; }
		}

		protected override void Execute(BLBase selectedObject)
		{
			IServer server = selectedObject.Server;

			// Throws InvalidCastException if the selected row is not a BLAgentSummaryInfo.
			BLAgentSummaryInfo agentInfo = (BLAgentSummaryInfo)selectedObject;
			new MakeAgentPaymentActionLogic(agentInfo.Guid, agentInfo.AgentLogin, server).Call();
		}

		#endregion
	}
}
