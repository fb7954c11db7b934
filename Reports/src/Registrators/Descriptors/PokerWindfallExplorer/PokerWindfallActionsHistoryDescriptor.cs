/*
 * Describes the Windfall Explorer report of the registrations, unregistrations and payments in a
 * windfall run. Rows load through GET_WINDFALL_ACTIONS_HISTORY as BLPokerWindfallAction objects,
 * and the report has no row actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.ActionsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PokerWindfallExplorer
{
	/// <summary>
	/// The registrations, unregistrations and payments of the explorer's windfall run.
	/// </summary>
	public class PokerWindfallActionsHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Actions history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_WINDFALL_ACTIONS_HISTORY;
		public override Type TargetObjectType => typeof(BLPokerWindfallAction);
		/// <summary>
		/// Uses a windfall filter, not a player-bound one like those in the Player Explorer.
		/// </summary>
		public override Type FilterReportType => typeof(BLPokerWindfallActionsHistoryFilter);
		/// <summary>
		/// The permission name is tagged for the Windfall Explorer, not the Player Explorer.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Windfall actions history (Windfall Explorer)");
	}
}
