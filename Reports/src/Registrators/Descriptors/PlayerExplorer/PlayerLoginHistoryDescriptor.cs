using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.LoginHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's sessions: when and from where the player logged in, with which client and device.
	/// </summary>
	public class PlayerLoginHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Login history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_LOGIN_HISTORY;
		public override Type TargetObjectType => typeof(BLPlayerLoginHistory);
		public override Type FilterReportType => typeof(BLPlayerLoginHistoryFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player login history (Player Explorer)");
	}
}
