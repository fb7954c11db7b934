/*
 * Defines the simulator strategy explorer, identified as "SimulatorStrategyExplorer" and shortened
 * to "SSE". Its root report is the strategy summary info, and below it the tree holds the balance
 * summary and folders for casino and poker games. Its actions enable, disable, adjust the balance
 * of, and edit the strategy.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SimulatorStrategyExplorer
{
	public class SimulatorStrategyExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id => "SimulatorStrategyExplorer";
		public override string Name => "Simulator Strategy Explorer";
		public override string ShortName => "SSE";
		/// <summary>
		/// A new root descriptor instance is built on every read.
		/// </summary>
		public override ReportDescriptor RootReport => new SimulatorStrategySummaryInfoDescriptor();

		/// <summary>
		/// Order here is the balance summary, then the casino games folder, then the poker games
		/// folder.
		/// </summary>
		public override ICollection<ITreeConfigReportItem?> ReportTree =>
			new ITreeConfigReportItem[] { new SimulatorStrategyBalanceDescriptor(),
				new CasinoGamesFolder(),
				new PokerGamesFolder(),
			};

		/// <summary>
		/// Unlike the ReportDescriptor overrides, this one is typed IReadOnlyList, which a C# array
		/// implements directly. A separator parts enable and disable from the balance and edit
		/// actions.
		/// </summary>
		public override IReadOnlyList<ITreeConfigActionItem?> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new EnableSimulatorStrategyForStrategyAction(), new DisableSimulatorStrategyForStrategyAction(),
				new ActionSeparator(), new AdjustSimulatorStrategyBalanceForStrategyAction(),
				new EditSimulatorStrategyForStategyAction()
			};
	}
}
