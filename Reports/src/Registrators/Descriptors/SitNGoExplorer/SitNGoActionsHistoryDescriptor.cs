/*
 * Describes the actions history report of the Sit'n'go Explorer: BLTournamentAction rows loaded
 * through GET_TOURNAMENT_ACTIONS_HISTORY with a BLTournamentActionsHistoryFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	/// <summary>
	/// The registrations, unregistrations and payments of the explorer's sit'n'go run.
	/// </summary>
	public class SitNGoActionsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Actions history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_TOURNAMENT_ACTIONS_HISTORY;
		public override Type TargetObjectType => typeof(BLTournamentAction);
		public override Type FilterReportType => typeof(BLTournamentActionsHistoryFilter);
		/// <summary>
		/// The tournament explorer's actions history descriptor uses the same title, loading
		/// method, row type and filter, so only this permission name tells the two apart. Neither
		/// defines any actions.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Sit'n'go actions history (Sit'n'go Explorer)");
	}
}
