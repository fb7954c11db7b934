/*
 * Sets up the poker game sessions report: the method id that loads it, its row and filter types,
 * and one session-level hand history action that is also the default. It nests one child report of
 * session hands. Unlike the boost pool and statistics descriptors beside it, it carries no Feature
 * attribute.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The players' sessions at poker tables, each opened in the detailed hand history, with
	/// their hands below.
	/// </summary>
	public class PokerGameSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Game sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_GAME_SESSIONS;
		public override Type TargetObjectType => typeof(PokerGameSessionReport);
		public override Type FilterReportType => typeof(PokerGameSessionsReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker game sessions (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistoryForPokerSessionAction(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForPokerSessionAction);

		/// <summary>
		/// PokerSessionHandsDescriptor is the only child. It is a different descriptor from the
		/// PokerHandsDescriptor that sits under the tables history.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new PokerSessionHandsDescriptor() };
	}
}
