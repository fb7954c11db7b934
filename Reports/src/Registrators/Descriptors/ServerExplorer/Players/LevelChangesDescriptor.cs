using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The changes of the players' comp points levels, filtered by period, player logins, levels,
	/// change type, initiator and face.
	/// </summary>
	public class LevelChangesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Level changes";
		public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_LEVEL_CHANGE_LIST;
		public override Type TargetObjectType => typeof(BLPlayerLevelChange);
		public override Type FilterReportType => typeof(BLPlayerLevelChangeFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Level changes (Server Explorer)");
	}
}
