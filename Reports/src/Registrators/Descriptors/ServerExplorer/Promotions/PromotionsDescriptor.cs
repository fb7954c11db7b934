/*
 * Describes the promotions list report of the server explorer tree. BLPromotionsListItem rows come
 * from GET_PROMOTIONS_LIST and are filtered by a BLPromotionsListFilter.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions
{
	/// <summary>
	/// The promotions list; a row opens the promotion's settings.
	/// </summary>
	public class PromotionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Promotions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_LIST;
		public override Type TargetObjectType => typeof(BLPromotionsListItem);
		public override Type FilterReportType => typeof(BLPromotionsListFilter);
		/// <summary>
		/// The permission name ends in "(Server Explorer)", the same suffix the promotion usages
		/// descriptor uses, so the two reports of this folder carry distinct permission names.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Promotions (Server Explorer)");

		/// <summary>
		/// Each read builds a new array holding a new OpenPromotionAction.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new OpenPromotionAction() };
	}
}
