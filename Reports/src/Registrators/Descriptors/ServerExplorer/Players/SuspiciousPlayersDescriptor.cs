/*
 * Declares the suspicious players report with only the core properties: BLSuspiciousPlayer rows
 * loaded through GET_SUSPICIOUS_PLAYERS and narrowed by BLSuspiciousPlayersFilter. Actions,
 * default action and child reports are all left to ReportDescriptor, and every read of
 * PermissionsInfo builds a new object.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.SuspiciousPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players the fraud checks raised suspicions against, with the suspicions raised.
	/// </summary>
	public class SuspiciousPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Suspicious players";
		public override MethodId LoadingMethodId => MethodIdCM.GET_SUSPICIOUS_PLAYERS;
		public override Type TargetObjectType => typeof(BLSuspiciousPlayer);
		public override Type FilterReportType => typeof(BLSuspiciousPlayersFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Suspicious players (Server Explorer)");
	}
}
