/*
 * Describes the tables report of the Tournament Explorer. Rows are loaded through
 * GET_POKER_TOURNAMENT_TABLES with a BLPokerTournamentTableFilter and typed as
 * BLPokerTournamentTable.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	/// <summary>
	/// The tables the explorer's tournament run was played at: their hands, and a message to their chat.
	/// </summary>
	public class TournamentTablesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tables";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_TABLES;
		/// <summary>
		/// The sit'n'go tables descriptor loads through the same method with the same filter but
		/// types its rows as BLPokerSitNGoTable. The row type is therefore the only data difference
		/// between the two.
		/// </summary>
		public override Type TargetObjectType => typeof(BLPokerTournamentTable);
		public override Type FilterReportType => typeof(BLPokerTournamentTableFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament tables (Tournament Explorer)");

		/// <summary>
		/// The hand history action comes first and the tournament chat action second, with an
		/// ActionSeparator between them. Each read builds new instances of all three.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewDetailedHandHistoryForPokerTournamentTableAction(), new ActionSeparator(), new SendChatMessageTournamentTableAction() };
	}
}
