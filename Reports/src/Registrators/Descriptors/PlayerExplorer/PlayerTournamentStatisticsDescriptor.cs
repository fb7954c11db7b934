/*
 * Describes the Player Explorer report of a player's poker tournament statistics, gated by the
 * POKER_TOURNAMENTS feature key. Rows load through GET_PLAYER_POKER_TOURNAMENT_STATISTICS as
 * PokerTournamentStatisticsReport objects. They sit at the top of a three-level chain: these
 * statistics, then PlayerTournamentStatisticsHistoryDescriptor, then
 * PlayerTournamentStatisticsHandsDescriptor.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's statistics in poker tournaments by game, type and buy-in, with the tournaments
	/// behind them below.
	/// </summary>
	[Feature(FeatureKeys.POKER_TOURNAMENTS)]
	public class PlayerTournamentStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament statistics";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_POKER_TOURNAMENT_STATISTICS;
		public override Type TargetObjectType => typeof(PokerTournamentStatisticsReport);
		public override Type FilterReportType => typeof(PlayerPokerTournamentStatisticsReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player tournament statistics (Player Explorer)");

		/// <summary>
		/// Only the first child is named here. The hands level is added by the history descriptor's
		/// own ReportTree.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PlayerTournamentStatisticsHistoryDescriptor() };
	}
}
