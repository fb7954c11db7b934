/*
 * Server Explorer action that opens a cash adjustment for the one selected agent. It casts the row
 * to BLAgentSummaryInfo and runs AgentBalanceAdjustmentActionLogic with the row's agent info and
 * server. Apart from the permission string, it matches SetAgentBalanceAjustmentForAgentAction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	class SetAgentBalanceAjustmentAction : SingleSelectionAction
	{
		#region implemented abstract member of ReportAction

		public override string GetCaption()
		{
			return "Cash adjustment";
		}

		#endregion

		#region implemented abstract member of SingleSelectionReportAction

		protected override string Permission
		{
			get { return "Make agent cash adjustment (Server Explorer)"; }
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLAgentSummaryInfo agentInfo = (BLAgentSummaryInfo)selectedObject;
			new AgentBalanceAdjustmentActionLogic(agentInfo.AgentInfo, agentInfo.Server).Call();
		}

		#endregion
	}
}
