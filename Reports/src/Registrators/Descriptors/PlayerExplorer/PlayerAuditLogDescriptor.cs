/*
 * Registers the player's audit log as one report of the Player Explorer tree. It binds a title,
 * the loading method GET_PLAYER_AUDIT_LOG, the record and filter types and a permission, and it
 * adds no actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The operations made on the player: when, by whom and what.
	/// </summary>
	public class PlayerAuditLogDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Audit log";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_AUDIT_LOG;
		public override Type TargetObjectType => typeof(BLPlayerAuditLogRecord);
		public override Type FilterReportType => typeof(BLPlayerAuditLogFilter);
		/// <summary>
		/// This property is expression-bodied, so every read builds a new PermissionsInfo instead
		/// of returning a shared one.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player audit log (Player Explorer)");
	}
}
