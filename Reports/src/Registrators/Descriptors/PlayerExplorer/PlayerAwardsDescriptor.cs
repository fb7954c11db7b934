/*
 * Describes the awards report of the Player Explorer. LIST_PLAYER_AWARDS loads
 * BLPlayerAwardForPlayer rows under a PlayerAwardsListReportFilter, and one action removes an
 * award.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The medals awarded to the player.
	/// </summary>
	public class PlayerAwardsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Awards";
		public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAYER_AWARDS;
		public override Type TargetObjectType => typeof(BLPlayerAwardForPlayer);
		public override Type FilterReportType => typeof(PlayerAwardsListReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player awards (Player Explorer)");

		/// <summary>
		/// This is the only action, and the class does not override DefaultActionType, so the base
		/// class value applies. A new array and a new RemoveAwardAction are built on every read.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new RemoveAwardAction() };
	}
}
