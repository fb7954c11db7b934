/*
 * Describes the bonus rewards report of the Player Explorer. GET_PROMOTIONS_BONUS_REWARDS loads
 * BLPromoBonusForPlayer rows, and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The bonus rewards that promotions gave the player.
	/// </summary>
	public class PlayerBonusRewardsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Bonus rewards";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_REWARDS;
		/// <summary>
		/// The record type is the player variant, paired with the player variant of the bonus
		/// rewards filter on the next line; keep the two matched if either is replaced.
		/// </summary>
		public override Type TargetObjectType => typeof(BLPromoBonusForPlayer);
		public override Type FilterReportType => typeof(BLPromotionsBonusRewardsForPlayerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player bonus rewards (Player Explorer)");
	}
}
