/*
 * Describes the Server Explorer report of affiliate registration and login settings. Rows load
 * through GET_WEBMASTER_REGISTRATION_SETTINGS as BLWebmasterRegistrationSettings objects, and the
 * one edit action is also the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Affiliates
{
	/// <summary>
	/// The registration and login settings of affiliates, edited from here.
	/// </summary>
	public class AffiliateRegistrationSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Registration settings";
		/// <summary>
		/// The method and row type say webmaster, while the title and permission say affiliate.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_WEBMASTER_REGISTRATION_SETTINGS;
		public override Type TargetObjectType => typeof(BLWebmasterRegistrationSettings);
		/// <summary>
		/// Uses BLEmptyFilter, as the agent registration settings report does.
		/// </summary>
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate registration settings (Server Explorer)");
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditWebmasterRegistrationSettingsAction()
		};
		/// <summary>
		/// The only action in ActionTree is also the default one.
		/// </summary>
		public override Type DefaultActionType => typeof(EditWebmasterRegistrationSettingsAction);
	}
}
