/*
 * Describes the Level changes report of a player's comp points level: it loads through the comp
 * points level change list method and reads rows as BLPlayerLevelChange under the player-specific
 * filter type.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The changes of the player's comp points level, filtered by period, levels, change type and
	/// initiator.
	/// </summary>
	public class PlayerLevelChangesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Level changes";
		public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_LEVEL_CHANGE_LIST;
		public override Type TargetObjectType => typeof(BLPlayerLevelChange);
		public override Type FilterReportType => typeof(BLPlayerLevelChangeForPlayerFilter);
		/// <summary>
		/// Each read builds a new PermissionsInfo from the same name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player level changes (Player Explorer)");
	}
}
