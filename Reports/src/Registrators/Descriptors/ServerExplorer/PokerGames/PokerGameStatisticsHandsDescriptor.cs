/*
 * Sets up the hands behind a game statistics row and narrows them to one player. When a row above
 * is selected, SetParentRows copies that row's PlayerId into this report's filter. The report
 * shares the permission name of its parent statistics report.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The cash game hands that the game statistics count, each opened in the detailed hand history.
	/// </summary>
	public class PokerGameStatisticsHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Game statistics hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_GAME_STATISTICS_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(PokerGameStatisticsHandHistoryReport);
		public override Type FilterReportType => typeof(PokerGameStatisticsHandReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker game statistics (Server Explorer)");

		/// <summary>
		/// ViewPokerGamesStatisticsHandHistoryAction comes first and is also named by
		/// DefaultActionType. ViewCaptchaHistoryPokerHandAction follows it.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewPokerGamesStatisticsHandHistoryAction(), new ViewCaptchaHistoryPokerHandAction() };

		public override Type DefaultActionType => typeof(ViewPokerGamesStatisticsHandHistoryAction);

		/// <summary>
		/// The hands of the player whose statistics row is selected above.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			// Only the first parent row counts: with rows A and B selected, only A's PlayerId
			// reaches the filter. With no rows selected, the filter keeps whatever it held before.
			// Both casts throw InvalidCastException if the filter or the row is of another type.
			if (parentRows.Count > 0)
				((PokerGameStatisticsHandReportFilter)filter).SetPlayerId(((PokerGameStatisticsReport)parentRows[0]).PlayerId);
		}
	}
}
