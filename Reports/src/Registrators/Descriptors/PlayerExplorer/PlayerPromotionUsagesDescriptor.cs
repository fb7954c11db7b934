/*
 * Describes the promotion usages report of the Player Explorer. GET_PROMOTIONS_USAGES loads
 * BLPromoUsage rows under a filter for the player, and one approve action is attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's usages of promotions, approved where they wait for it.
	/// </summary>
	public class PlayerPromotionUsagesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Promotion usages";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_USAGES;
		public override Type TargetObjectType => typeof(BLPromoUsage);
		/// <summary>
		/// The record type BLPromoUsage is not a player variant; only the filter,
		/// BLPromotionsUsagesForPlayerFilter, is the player one.
		/// </summary>
		public override Type FilterReportType => typeof(BLPromotionsUsagesForPlayerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player promotion usages (Player Explorer)");

		/// <summary>
		/// The approval action is the only entry. The class does not override DefaultActionType, so
		/// the base class value applies.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ApprovePlayerPromoUsageAction() };
	}
}
