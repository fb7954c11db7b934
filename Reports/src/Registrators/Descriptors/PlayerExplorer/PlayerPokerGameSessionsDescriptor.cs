/*
 * Describes the poker sessions report of the Player Explorer. GET_PLAYER_POKER_TABLE_HISTORY loads
 * PokerGameSessionReport rows under a player sessions filter, and the detailed hand history action
 * is both the only action and the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's sessions at poker tables, each opened in the detailed hand history.
	/// </summary>
	public class PlayerPokerGameSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Poker sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_POKER_TABLE_HISTORY;
		public override Type TargetObjectType => typeof(PokerGameSessionReport);
		public override Type FilterReportType => typeof(PlayerPokerGameSessionsReportFilter);
		/// <summary>
		/// The boost pool sessions report also uses PlayerPokerGameSessionsList, so a change here
		/// or in that list class affects both reports.
		/// </summary>
		public override Type ListType => typeof(PlayerPokerGameSessionsList);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player poker sessions (Player Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewDetailedHandHistoryForPokerSessionAction() };

		/// <summary>
		/// This matches the single ActionTree entry. If the action changes, update both properties
		/// together.
		/// </summary>
		public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerSessionAction);
	}
}
