/*
 * Describes the Server Explorer report of default affiliate revenue percents. Rows load through
 * GET_W_MASTER_PERCENT as BLDefaultAffiliatePercents objects gathered in BLDefaultPercentsList,
 * with one action to change them.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Affiliates
{
	/// <summary>
	/// The default revenue percents of affiliates, with their change.
	/// </summary>
	public class DefaultAffiliatePercentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Default affiliate percents";
		/// <summary>
		/// Rows are gathered into this list type.
		/// </summary>
		public override Type ListType => typeof(BLDefaultPercentsList);
		public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_PERCENT;
		public override Type TargetObjectType => typeof(BLDefaultAffiliatePercents);
		/// <summary>
		/// This GUID list filter is hidden by VisibleFilter below, so the user does not fill it for
		/// this report.
		/// </summary>
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Default affiliate percents (Server Explorer)");
		public override bool VisibleFilter => false;
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[] { new ChangeDefaultAffiliatePercentsAction() };
	}
}
