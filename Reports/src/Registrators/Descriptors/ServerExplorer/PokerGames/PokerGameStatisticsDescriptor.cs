/*
 * Sets up the poker game statistics report, tagged with the POKER_GAME_STATISTICS feature key, and
 * nests the statistics hands report under it. It defines no row actions, so the only drill-down is
 * the child report.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The players' statistics in poker cash games, one row per player and stake, with the hands
	/// behind them below.
	/// </summary>
	[Feature(FeatureKeys.POKER_GAME_STATISTICS)]
	public class PokerGameStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Game statistics";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_GAME_STATISTICS;
		public override Type TargetObjectType => typeof(PokerGameStatisticsReport);
		public override Type FilterReportType => typeof(PokerGameStatisticsReportFilter);
		/// <summary>
		/// The hands child reuses this same permission name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker game statistics (Server Explorer)");

		/// <summary>
		/// The child's SetParentRows casts the selected parent row to PokerGameStatisticsReport.
		/// This TargetObjectType and that cast must stay in step, or the cast throws.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerGameStatisticsHandsDescriptor() };
	}
}
