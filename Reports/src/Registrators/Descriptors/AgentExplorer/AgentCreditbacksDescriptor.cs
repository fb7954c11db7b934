/*
 * Registers the agent explorer's credit backs report: BLAgentCreditback rows loaded through
 * GET_AGENT_CREDIT_BACKS and filtered by BLAgentCreditbackFilter, with a single action for viewing
 * payment means.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The withdrawals (credit backs) of the explorer's agent.
	/// </summary>
	public class AgentCreditbacksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Credit backs";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_CREDIT_BACKS;
		public override Type TargetObjectType => typeof(BLAgentCreditback);
		public override Type FilterReportType => typeof(BLAgentCreditbackFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent credit backs (Agent Explorer)");

		/// <summary>
		/// A one-entry action array rebuilt on each read; this is the withdrawals variant of the
		/// payment means viewer, separate from the deposit and cashout variants used by the sibling
		/// descriptors.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewAgentWithdrawalsPaymentMeansAction() };
	}
}
