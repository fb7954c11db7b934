/*
 * Registers the agent explorer's cashouts report: BLAgentCashout rows loaded through
 * GET_AGENT_CASHOUTS and filtered with BLCashoutFilter, together with the actions that can run on
 * a row. The default action type is also the first entry in the action tree.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The cashout requests of the explorer's agent, approved or reversed from here.
	/// </summary>
	public class AgentCashoutsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Cashouts";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_CASHOUTS;
		public override Type TargetObjectType => typeof(BLAgentCashout);
		public override Type FilterReportType => typeof(BLCashoutFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent cashouts (Agent Explorer)");

		/// <summary>
		/// A fresh array is built on each read, and its entries keep the order written here; the
		/// ActionSeparator sets the approve and reversal actions apart from the payment means
		/// viewer.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new AgentCashoutApproveAction(), new AgentCashoutReversalAction(), new ActionSeparator(), new ViewPaymentMeansForAgentAction() };

		public override Type DefaultActionType => typeof(AgentCashoutApproveAction);
	}
}
