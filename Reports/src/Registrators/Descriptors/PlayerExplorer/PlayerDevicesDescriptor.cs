using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Device;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The devices the player logged in from, with the client and system of each and when it was last used.
	/// </summary>
	public class PlayerDevicesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Devices";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_LOGIN_DEVICE_LIST;
		public override Type TargetObjectType => typeof(BLPlayerDevicesList);
		public override Type FilterReportType => typeof(PlayerDevicesListReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player devices (Player Explorer)");
	}
}
