/*
 * Describes the promotion usages report of the server explorer tree. BLPromoUsage rows are loaded
 * through GET_PROMOTIONS_USAGES and narrowed by a BLPromotionsUsagesFilter, and the report has a
 * permission name of its own.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
	/// <summary>
	/// The usages of promotions, with the approval of those awaiting it.
	/// </summary>
	public class PromotionUsagesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Promotion usages";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_USAGES;
		public override Type TargetObjectType => typeof(BLPromoUsage);
		public override Type FilterReportType => typeof(BLPromotionsUsagesFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Promotion usages (Server Explorer)");

		/// <summary>
		/// The property is expression-bodied, so each read builds a new one-entry array with a
		/// fresh ApprovePromoUsageAction. That action is the only one this report offers.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ApprovePromoUsageAction() };
	}
}
