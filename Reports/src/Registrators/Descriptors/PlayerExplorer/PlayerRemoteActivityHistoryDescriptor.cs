/*
 * Describes a Player Explorer report of the player's remote transfers and activities. The rows
 * come from the GET_REMOTE_ACTIVITY_HISTORY method as BLRemoteActivityHistory objects, filtered by
 * a player-bound filter type, and access is checked against a named permission.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's transfers to and activities in remote systems.
	/// </summary>
	public class PlayerRemoteActivityHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Transfers & activities history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_REMOTE_ACTIVITY_HISTORY;
		public override Type TargetObjectType => typeof(BLRemoteActivityHistory);
		public override Type FilterReportType => typeof(BLRemoteActivityHistoryForPlayerFilter);
		/// <summary>
		/// Expression-bodied, so each read builds a new PermissionsInfo from the same name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Transfers & activities history (Player Explorer)");
	}
}
