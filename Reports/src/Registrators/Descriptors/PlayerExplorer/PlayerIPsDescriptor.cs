/*
 * Describes the IP addresses report of the Player Explorer. GET_PLAYER_IPS loads BLPlayerIPs rows,
 * and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerIPs;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The IP addresses the player used, with the sessions played from each.
	/// </summary>
	public class PlayerIPsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "IP addresses";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_IPS;
		public override Type TargetObjectType => typeof(BLPlayerIPs);
		/// <summary>
		/// The filter is the generic BLGUIDListFilter from Reports.Base and not one made for the
		/// player, and VisibleFilter below marks it as not visible.
		/// </summary>
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player IP addresses (Player Explorer)");
		public override bool VisibleFilter => false;
	}
}
