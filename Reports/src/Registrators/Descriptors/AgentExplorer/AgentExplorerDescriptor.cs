using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The explorer of one agent, opened by the links of agent columns (AgentExplorerLink): the
	/// agent's summary, its transfers, payments, credit backs, referred players' chargebacks, cashouts,
	/// adjustments, payment means, revenue from players' games and accounting,
	/// the activation of a pending agent, its compulsory cashout and its cash and revenue adjustments, the manual referring of a player to it and the promotional codes created for it.
	/// </summary>
	public class AgentExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "AgentExplorer";
		public override string Name => "Agent Explorer";
		public override string ShortName => "AGE";
		public override ReportDescriptor RootReport => new AgentSummaryInfoDescriptor();

		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[]
			{
				new ReportFolder("Cashier", new AgentDetailedTransactionHistoryDescriptor(), new AgentDepositsDescriptor(), new AgentTransfersToAgentsDescriptor(), new AgentTransfersToPlayersDescriptor(), new AgentPaymentsDescriptor(),
					new AgentCreditbacksDescriptor(), new AgentChargebacksDescriptor(), new AgentPromotionalCodesDescriptor(), new AgentCashoutsDescriptor(),
					new AgentCashAdjustmentsDescriptor(), new AgentRevenueAdjustmentsDescriptor(), new AgentPaymentMeansDescriptor()),
				new ReportFolder("Referring", new AgentReferredAgentsDescriptor(), new AgentReferredPlayersDescriptor(), new AgentRevenueFromPlayersGamesDescriptor()),
				new ReportFolder("Accounting", new AgentBalanceSummaryDescriptor(), new AgentNestedBalanceDescriptor())
			};

		public override IReadOnlyList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new AgentActivationAction(), new ActionSeparator(),
				new SetAgentBalanceAjustmentForAgentAction(), new AgentRevenueAdjustmentForAgentAction(), new MakeAgentPaymentForAgentAction(), new MakeManualDepositForAgenAction(), new AgentCompulsoryCashoutAction(),
				new ActionSeparator(), new ManualAgentReferringPlayerAction(), new CreatePromotionalCodeForAgentAction()
			};
	}
}
