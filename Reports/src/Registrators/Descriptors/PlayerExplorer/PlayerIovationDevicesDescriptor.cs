/*
 * Describes the Iovation devices report of the Player Explorer and marks it with the IOVATION
 * feature key. GET_PLAYER_IOVATION_DEVICE_LIST supplies the rows, and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Iovation;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The devices that the device check service knows for the player.
	/// </summary>
	[Feature(FeatureKeys.IOVATION)]
	public class PlayerIovationDevicesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Iovation devices";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_IOVATION_DEVICE_LIST;
		/// <summary>
		/// The target type BLPlayerIovationDevicesList is named as a list, yet it is used as the
		/// row type. The class gives no ListType override, so the base class value applies.
		/// </summary>
		public override Type TargetObjectType => typeof(BLPlayerIovationDevicesList);
		public override Type FilterReportType => typeof(BLPlayerIovationDevicesListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player Iovation devices (Player Explorer)");
	}
}
