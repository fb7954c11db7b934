/*
 * Starts a revenue payment for several agents picked in a report. Execute turns each selected
 * agent summary row into a guid-to-login entry, then hands the whole dictionary to
 * MakeAgentPaymentActionLogic.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
	class MakeAgentPaymentAction : MultiSelectionReportAction
	{
		#region implemented abstract member of ReportAction

		public override string GetCaption()
		{
			return "Revenue payment";
		}

		#endregion

		#region implemented abstract member of MultiSelectionReportAction

		protected override string Permission
		{
			get { return "Make agent revenue payment (Server Explorer)"; }
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			IDictionary<BLBaseGUID, string> agents = new Dictionary<BLBaseGUID, string>();
			// Every selected object is cast to BLAgentSummaryInfo, so a selection holding any
			// other type throws InvalidCastException.
			foreach (BLAgentSummaryInfo agentInfo in selectedObjects)
			{
				// Dictionary.Add throws ArgumentException if the same agent guid appears twice in
				// the selection.
				agents.Add(agentInfo.Guid, agentInfo.AgentLogin);
			}

			new MakeAgentPaymentActionLogic(agents, server).Call();
		}

		#endregion
	}
}
