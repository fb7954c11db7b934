/*
 * Describes the bottom level of the Player Explorer's tournament statistics chain: the hands of
 * the tournaments picked in PlayerTournamentStatisticsHistoryDescriptor, loaded through
 * GET_POKER_TOURNAMENT_STATISTICS_HANDS_HISTORY. SetParentRows copies the TournamentId of each
 * selected parent row into the hands filter. For example, two selected rows with ids 7 and 9 give
 * TournamentIds [7, 9], and no selection gives an empty list. It casts the filter to
 * PlayerPokerTournamentStatisticsHandReportFilter and each row to
 * PokerTournamentStatisticsHistoryReport, so any other type throws InvalidCastException. The
 * parentQueryId argument is not read.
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

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's hands in the tournaments that the statistics count, each opened in the detailed
	/// hand history or the tournament's chat history.
	/// </summary>
	public class PlayerTournamentStatisticsHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tournament statistics hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_STATISTICS_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(PokerTournamentStatisticsHandHistoryReport);
		public override Type FilterReportType => typeof(PlayerPokerTournamentStatisticsHandReportFilter);
		/// <summary>
		/// Shares its permission name with PlayerTournamentStatisticsHistoryDescriptor.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player tournament statistics (Player Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewPokerTournamentStatisticsHandHistoryAction(), new ViewPokerTournamentStatisticsHandChatHistoryAction() };

		/// <summary>
		/// Names the first action in ActionTree, the hand history view, as the default.
		/// </summary>
		public override Type DefaultActionType => typeof(ViewPokerTournamentStatisticsHandHistoryAction);

		/// <summary>
		/// The hands of the tournaments selected in the player's statistics history.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			((PlayerPokerTournamentStatisticsHandReportFilter)filter).TournamentIds =
				parentRows.Cast<PokerTournamentStatisticsHistoryReport>().Select(row => row.TournamentId).ToList();
		}
	}
}
