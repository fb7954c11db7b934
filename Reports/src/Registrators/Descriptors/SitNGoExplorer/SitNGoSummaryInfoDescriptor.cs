/*
 * Describes the sit'n'go summary card of the Sit'n'go Explorer. A BLTournamentInfo is loaded
 * through GET_POKER_TOURNAMENT_INFO with a BLTournamentInfoFilter whose panel is hidden.
 * Visibility, password and pause actions are attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	/// <summary>
	/// The summary of the explorer's sit'n'go run, shown as a card.
	/// </summary>
	public class SitNGoSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_INFO;
		public override Type TargetObjectType => typeof(BLTournamentInfo);
		public override Type FilterReportType => typeof(BLTournamentInfoFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Sit'n'go summary info (Sit'n'go Explorer)");
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;

		/// <summary>
		/// It shares its loading method, type and filter with the tournament summary descriptor but
		/// passes sit'n'go permission names. It also gives pause and unpause a second, shorter
		/// string and has no pause-all action. The ActionSeparator stands between the hide, show
		/// and password actions and the pausing ones.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new HideTournamentAction(), new ShowTournamentAction(), new ChangeTournamentPasswordAction("Change sit'n'go password (Sit'n'go Explorer)"), new ActionSeparator(), new PauseTournamentAction("Pause sit'n'go (Sit'n'go Explorer)", "Pause sit'n'go"), new UnpauseTournamentAction("Unpause sit'n'go (Sit'n'go Explorer)", "Unpause sit'n'go") };
	}
}
