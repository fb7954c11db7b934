/*
 * Describes the tables report of the Sit'n'go Explorer. Rows are loaded through
 * GET_POKER_TOURNAMENT_TABLES with a BLPokerTournamentTableFilter and typed as BLPokerSitNGoTable.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	/// <summary>
	/// The tables the explorer's sit'n'go run was played at: their hands, and a message to their chat.
	/// </summary>
	public class SitNGoTablesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tables";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_TABLES;
		/// <summary>
		/// The tournament tables descriptor uses the same loading method and filter but types its
		/// rows as BLPokerTournamentTable. Changing either value here therefore splits the two
		/// reports.
		/// </summary>
		public override Type TargetObjectType => typeof(BLPokerSitNGoTable);
		public override Type FilterReportType => typeof(BLPokerTournamentTableFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Sit'n'go tables (Sit'n'go Explorer)");

		/// <summary>
		/// The hand history action and the chat action sit on either side of an ActionSeparator.
		/// The chat action is the sit'n'go variant, not SendChatMessageTournamentTableAction.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewDetailedHandHistoryForPokerTournamentTableAction(), new ActionSeparator(), new SendChatMessageSitNGoTableAction() };
	}
}
