/*
 * Registers the agent explorer's deposits report, which loads BLAgentDeposit rows through
 * GET_AGENT_DEPOSITS under a BLAgentDepositFilter and offers one action that shows a deposit's
 * payment means.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The deposits of the explorer's agent, with the payment means of one of them.
	/// </summary>
	public class AgentDepositsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Deposits";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_DEPOSITS;
		public override Type TargetObjectType => typeof(BLAgentDeposit);
		public override Type FilterReportType => typeof(BLAgentDepositFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent deposits (Agent Explorer)");

		/// <summary>
		/// Returns a new single-item array on every access; no reference to an earlier array is
		/// kept, so action instances are never shared between reads.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewAgentDepositPaymentMeansAction() };
	}
}
