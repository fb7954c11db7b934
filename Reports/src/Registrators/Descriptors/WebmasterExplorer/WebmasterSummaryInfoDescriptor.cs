/*
 * Describes the summary card at the root of the Affiliate Explorer. A BLWebmasterSummaryInfo is
 * loaded through GET_W_MASTER_SUMMARY_INFO with a hidden BLGUIDListFilter. Lock, unlock, alias and
 * password actions are attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
	/// <summary>
	/// The summary of the explorer's affiliate, the root report of the Affiliate Explorer.
	/// </summary>
	public class WebmasterSummaryInfoDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary info";
		public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_SUMMARY_INFO;
		public override Type TargetObjectType => typeof(BLWebmasterSummaryInfo);
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate summary info (Affiliate Explorer)");
		/// <summary>
		/// The report is shown as a single card without a filter pane.
		/// </summary>
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;

		/// <summary>
		/// Lock and unlock come first, then alias setting and password reset. Unlike the tournament
		/// cards, there is no ActionSeparator between them.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new LockWebmasterAffiliateAction(), new UnlockWebmasterAffiliateAction(), new SetAffiliateAliasForAffiliateAction(), new ResetAffiliatePasswordAction()
			};
	}
}
