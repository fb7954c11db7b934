/*
 * Describes the affiliate programme statistics report of the Affiliate Explorer, loading
 * BLWebmasterStatistics through GET_W_MASTER_STATISTICS with a BLWebmasterStatisticsFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Statistics.AffiliateStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
	/// <summary>
	/// The affiliate programme's statistics (affiliates, hits, referred users, deposits, revenue)
	/// in the wallet chosen.
	/// </summary>
	public class WebmasterStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Statistics";
		public override MethodId LoadingMethodId => MethodIdCM.GET_W_MASTER_STATISTICS;
		public override Type TargetObjectType => typeof(BLWebmasterStatistics);
		public override Type FilterReportType => typeof(BLWebmasterStatisticsFilter);
		/// <summary>
		/// Of the Affiliate Explorer descriptors here, this is the only one that does not set
		/// VisibleFilter to false. It also defines no ActionTree, so both come from
		/// ReportDescriptor.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate statistics (Affiliate Explorer)");
	}
}
