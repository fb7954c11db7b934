/*
 * Describes the game statistics hands report of the Player Explorer and marks it with the
 * POKER_GAME_STATISTICS feature key. GET_POKER_GAME_STATISTICS_HANDS_HISTORY fills
 * PokerGameStatisticsHandHistoryReport rows under a player filter, and two actions work on a
 * chosen hand.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's cash game hands that the game statistics count, each opened in the detailed hand
	/// history.
	/// </summary>
	[Feature(FeatureKeys.POKER_GAME_STATISTICS)]
	public class PlayerGameStatisticsHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Game statistics hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_GAME_STATISTICS_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(PokerGameStatisticsHandHistoryReport);
		public override Type FilterReportType => typeof(PlayerPokerGameStatisticsHandReportFilter);
		/// <summary>
		/// The permission text names game statistics, not hands, so it differs from the title. Both
		/// texts are fixed strings that are set independently.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player game statistics (Player Explorer)");

		/// <summary>
		/// The game statistics hand history view comes first and the captcha history view second.
		/// Both are created anew on every read.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewPokerGamesStatisticsHandHistoryAction(), new ViewCaptchaHistoryPokerHandAction() };

		/// <summary>
		/// This matches the first ActionTree entry. Keep it one of the listed action types when the
		/// array changes.
		/// </summary>
		public override Type DefaultActionType => typeof(ViewPokerGamesStatisticsHandHistoryAction);
	}
}
