/*
 * Describes the Server Explorer report of affiliate summaries matched by BLWebmastersFilter. Rows
 * load through GET_W_MASTER_SUMMARY_INFO_BY_FILTER as BLWebmasterSummaryInfo objects. It sets
 * BLServersController as the report context and offers lock, unlock, alias, activation and
 * percents actions on the selected affiliates.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Controllers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Affiliates
{
	/// <summary>
	/// The affiliates' summaries found by the affiliates filter, with the actions on the affiliates selected.
	/// </summary>
	public class AffiliatesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Affiliates";
		public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_SUMMARY_INFO_BY_FILTER;
		public override Type TargetObjectType => typeof(BLWebmasterSummaryInfo);
		/// <summary>
		/// This filter type decides which affiliates are listed.
		/// </summary>
		public override Type FilterReportType => typeof(BLWebmastersFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliates (Server Explorer)");
		// The percents action reads the selected row in the Server Explorer's controller.
		public override Type ReportContexType => typeof(BLServersController);
		/// <summary>
		/// No DefaultActionType is set here, unlike in the access rules and registration settings
		/// descriptors. The percents action sits on its own line after the four status actions.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
		{
			new LockWebmasterAction(), new UnlockWebmasterAction(), new SetWebmasterAliasAction(), new WebmasterActivationAction(),
			new ChangeAffiliatePercentsAction()
		};
	}
}
