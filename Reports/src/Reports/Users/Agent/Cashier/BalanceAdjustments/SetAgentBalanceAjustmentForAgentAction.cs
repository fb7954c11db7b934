using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	/// <summary>
	/// Agent Explorer counterpart of SetAgentBalanceAjustmentAction, with the same caption and the
	/// same flow into AgentBalanceAdjustmentActionLogic, but gated by the Agent Explorer permission
	/// string.
	/// </summary>
	class SetAgentBalanceAjustmentForAgentAction : SingleSelectionAction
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
			get { return "Make agent cash adjustment (Agent Explorer)"; }
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Throws InvalidCastException if the selected row is not a BLAgentSummaryInfo.
			BLAgentSummaryInfo agentInfo = (BLAgentSummaryInfo)selectedObject;
			new AgentBalanceAdjustmentActionLogic(agentInfo.AgentInfo, agentInfo.Server).Call();
		}

		#endregion
	}
}
