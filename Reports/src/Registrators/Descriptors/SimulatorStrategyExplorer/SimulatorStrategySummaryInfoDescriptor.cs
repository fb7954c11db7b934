/*
 * Describes the summary card at the root of the Simulator Strategy Explorer. One
 * BLUniSimulatorStrategy is loaded through GET_BOT_STRATEGY_SUMMARY with a BLGUIDListFilter whose
 * panel is hidden. Enabling, disabling, balance adjustment and editing of the strategy are
 * attached as actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer
{
	/// <summary>
	/// The summary of the explorer's strategy, the root report of the Simulator Strategy Explorer.
	/// </summary>
	public class SimulatorStrategySummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_STRATEGY_SUMMARY;
		public override Type TargetObjectType => typeof(BLUniSimulatorStrategy);
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Simulator strategy summary info (Strategy Explorer)");
		/// <summary>
		/// IsShowAsCard true and VisibleFilter false make this a card without a filter pane, the
		/// same pair every summary info descriptor here sets.
		/// </summary>
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;

		/// <summary>
		/// Enable and disable come first, then an ActionSeparator, then balance adjustment and
		/// editing. Entries appear in the order of this array, and each read builds new instances.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new EnableSimulatorStrategyForStrategyAction(), new DisableSimulatorStrategyForStrategyAction(),
				new ActionSeparator(), new AdjustSimulatorStrategyBalanceForStrategyAction(),
				new EditSimulatorStrategyForStategyAction()
			};
	}
}
