/*
 * Describes the tournament summary card of the Tournament Explorer. A BLTournamentInfo is loaded
 * through GET_POKER_TOURNAMENT_INFO with a BLTournamentInfoFilter whose panel is hidden.
 * Visibility, password, pause and pause-all actions are attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	/// <summary>
	/// The summary of the explorer's tournament run, shown as a card.
	/// </summary>
	public class TournamentSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_INFO;
		public override Type TargetObjectType => typeof(BLTournamentInfo);
		public override Type FilterReportType => typeof(BLTournamentInfoFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament summary info (Tournament Explorer)");
		/// <summary>
		/// The report is shown as a single card with no filter pane, like the other summary info
		/// descriptors.
		/// </summary>
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;

		/// <summary>
		/// It has the same hide, show and password actions as the sit'n'go card, with tournament
		/// permission names. Pause and unpause each receive one string, and
		/// PauseAllTournamentsAction comes last, after the per-tournament pausing. The server
		/// explorer root uses PauseAllTournamentsServerAction instead.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new HideTournamentAction(), new ShowTournamentAction(), new ChangeTournamentPasswordAction("Change tournament password (Tournament Explorer)"), new ActionSeparator(), new PauseTournamentAction("Pause tournament (Tournament Explorer)"), new UnpauseTournamentAction("Unpause tournament (Tournament Explorer)"), new PauseAllTournamentsAction() };
	}
}
