/*
 * Sets up the hands at the bottom of the tournament statistics chain. Unlike the other children
 * here, it reads every selected parent row, turning them into a list of tournament ids and a list
 * of player ids for the filter. The row actions open a hand's history or its chat history, and the
 * first is the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands of the tournaments that the statistics count, each opened in the detailed hand
	/// history or the tournament's chat history.
	/// </summary>
	public class PokerTournamentStatisticsHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament statistics hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(PokerTournamentStatisticsHandHistoryReport);
		public override Type FilterReportType => typeof(PokerTournamentStatisticsHandReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournament statistics (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewPokerTournamentStatisticsHandHistoryAction(), new ViewPokerTournamentStatisticsHandChatHistoryAction() };

		public override Type DefaultActionType => typeof(ViewPokerTournamentStatisticsHandHistoryAction);

		/// <summary>
		/// The hands of the tournaments selected in the statistics history, for their players.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			// Cast throws InvalidCastException on any row that is not a
			// PokerTournamentStatisticsHistoryReport. There is no empty check, so no rows give two
			// empty lists rather than leaving the filter untouched.
			var rows = parentRows.Cast<PokerTournamentStatisticsHistoryReport>().ToList();
			var hands = (PokerTournamentStatisticsHandReportFilter)filter;
			// Both lists are built in the same row order, so index i pairs a tournament with a
			// player. For example, rows (T1,P1) and (T2,P1) give tournament ids [T1,T2] and player
			// ids [P1,P1], with duplicates kept.
			hands.TournamentIds = rows.Select(row => row.TournamentId).ToList();
			hands.SetPlayerIds(rows.Select(row => row.PlayerId).ToList());
		}
	}
}
