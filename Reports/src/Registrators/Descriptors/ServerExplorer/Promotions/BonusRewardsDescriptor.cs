/*
 * Sets up the promotions bonus rewards report in the Promotions namespace, with BLPromoBonus rows
 * and one action that opens a promotion. It has no Feature attribute and no child reports.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
	/// <summary>
	/// The bonuses that promotions rewarded; a row opens the promotion that paid it.
	/// </summary>
	public class BonusRewardsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Bonus rewards";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_REWARDS;
		public override Type TargetObjectType => typeof(BLPromoBonus);
		public override Type FilterReportType => typeof(BLPromotionsBonusRewardsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bonus rewards (Server Explorer)");

		/// <summary>
		/// OpenPromotionAction is listed, but no DefaultActionType is set here, so the base value
		/// applies.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new OpenPromotionAction() };
	}
}
