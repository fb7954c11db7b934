/*
 * Describes the affiliate percents report of the Affiliate Explorer. BLAffPercents rows are loaded
 * through GET_W_MASTER_PERCENT with a hidden BLGUIDListFilter, and one change action is attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Controllers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
	/// <summary>
	/// The revenue percents of the explorer's affiliate, with their change.
	/// </summary>
	public class AffiliatePercentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Affiliate percents";
		/// <summary>
		/// ListType names BLAffPercentsList as the list type. No other descriptor here overrides
		/// it.
		/// </summary>
		public override Type ListType => typeof(BLAffPercentsList);
		public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_PERCENT;
		public override Type TargetObjectType => typeof(BLAffPercents);
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate percents (Affiliate Explorer)");
		/// <summary>
		/// ReportContexType, spelled as it stands, names BLWebMastersController. This is the only
		/// descriptor here that overrides it.
		/// </summary>
		public override Type ReportContexType => typeof(BLWebMastersController);
		public override bool VisibleFilter => false;

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ChangeAffiliatePercentsForAffiliateAction() };
	}
}
