/*
 * Forms the middle level of the tournament statistics chain: the tournaments counted for one
 * player, with their hands nested beneath. SetParentRows narrows the filter to the player of the
 * statistics row picked above.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The tournaments that the tournament statistics count, with their hands below.
	/// </summary>
	public class PokerTournamentStatisticsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament statistics history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HISTORY;
		public override Type TargetObjectType => typeof(PokerTournamentStatisticsHistoryReport);
		public override Type FilterReportType => typeof(PokerTournamentStatisticsHistoryReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournament statistics (Server Explorer)");

		/// <summary>
		/// Each read builds a new hands descriptor, whose SetParentRows expects this
		/// TargetObjectType, PokerTournamentStatisticsHistoryReport, in its parent rows.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerTournamentStatisticsHandsDescriptor() };

		/// <summary>
		/// The tournaments of the player whose statistics row is selected above.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			// Only parentRows[0] is used, so selecting several statistics rows still shows one
			// player's tournaments. With no rows, the filter keeps its previous player. The casts
			// throw if the row is not a PokerTournamentStatisticsReport.
			if (parentRows.Count > 0)
				((PokerTournamentStatisticsHistoryReportFilter)filter).SetPlayerId(((PokerTournamentStatisticsReport)parentRows[0]).PlayerId);
		}
	}
}
