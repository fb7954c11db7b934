/*
 * Registers the root report of the agent explorer: one BLAgentSummaryInfo record loaded through
 * GET_AGENT_SUMMARY_INFO under a BLGUIDListFilter, shown as a card with the filter hidden. The
 * action tree holds the agent's operations in three groups split by separators: activation, money
 * operations and promotional code creation. No default action type is set.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The summary of the explorer's agent, the root report of the Agent Explorer.
	/// </summary>
	public class AgentSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_SUMMARY_INFO;
		public override Type TargetObjectType => typeof(BLAgentSummaryInfo);
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent summary info (Agent Explorer)");
		/// <summary>
		/// A card view with a hidden filter is the same pairing used by the bot summary and clan
		/// root reports; the BLGUIDListFilter is also shared with the bot summary.
		/// </summary>
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;

		/// <summary>
		/// The middle group runs balance adjustment, revenue adjustment, payment, manual deposit
		/// and compulsory cashout, in that order; each read builds a new array of new action
		/// objects.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new AgentActivationAction(), new ActionSeparator(),
				new SetAgentBalanceAjustmentForAgentAction(), new AgentRevenueAdjustmentForAgentAction(), new MakeAgentPaymentForAgentAction(), new MakeManualDepositForAgenAction(), new AgentCompulsoryCashoutAction(),
				new ActionSeparator(), new CreatePromotionalCodeForAgentAction()
			};
	}
}
