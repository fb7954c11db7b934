/*
 * Describes the middle level of the Player Explorer's tournament statistics chain: the tournaments
 * behind the statistics, loaded through GET_POKER_TOURNAMENT_STATISTICS_HISTORY as
 * PokerTournamentStatisticsHistoryReport rows. Those rows are the type that
 * PlayerTournamentStatisticsHandsDescriptor.SetParentRows casts to, so changing TargetObjectType
 * breaks the hands level.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The tournaments that the player's tournament statistics count, with their hands below.
	/// </summary>
	public class PlayerTournamentStatisticsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament statistics history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HISTORY;
		public override Type TargetObjectType => typeof(PokerTournamentStatisticsHistoryReport);
		public override Type FilterReportType => typeof(PlayerPokerTournamentStatisticsHistoryReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player tournament statistics (Player Explorer)");

		/// <summary>
		/// The hands descriptor below reads the TournamentId of the rows selected here.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PlayerTournamentStatisticsHandsDescriptor() };
	}
}
