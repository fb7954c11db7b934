/*
 * Describes the Player links report: rows of BLPlayerAnalizerRecord loaded through the
 * GET_PLAYER_ANALIZER method id and filtered by BLPlayerAnalizerFilter, under its own permission
 * name. It overrides no ActionTree, so it adds no actions of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.PlayerLinks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The other players linked to the player by the fraud checks, with the suspicions raised.
	/// </summary>
	public class PlayerLinksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Player links";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_ANALIZER;
		public override Type TargetObjectType => typeof(BLPlayerAnalizerRecord);
		public override Type FilterReportType => typeof(BLPlayerAnalizerFilter);
		/// <summary>
		/// Rebuilt on each read from the same name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player links (Player Explorer)");
	}
}
