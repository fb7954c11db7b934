/*
 * Describes the email settings report of the Affiliate Explorer. A BLWebmasterMailSettings is
 * loaded through GET_W_MASTER_MAIL_SETTINGS with a hidden BLWebmasterMailSettingsFilter, and an
 * edit action is attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.EmailSettings;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
	/// <summary>
	/// The affiliate's email settings and their edit action.
	/// </summary>
	public class WebmasterEmailSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Email settings";
		public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_MAIL_SETTINGS;
		public override Type TargetObjectType => typeof(BLWebmasterMailSettings);
		public override Type FilterReportType => typeof(BLWebmasterMailSettingsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate email settings (Affiliate Explorer)");
		public override bool VisibleFilter => false;
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new EditAffiliateEmailSettingsAction() };
		/// <summary>
		/// DefaultActionType names the same type that ActionTree lists, so the default action is
		/// one the list offers. If either is changed, the other should follow.
		/// </summary>
		public override Type DefaultActionType => typeof(EditAffiliateEmailSettingsAction);
	}
}
