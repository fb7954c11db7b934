/*
 * Describes a view-only report with no actions, which loads BLVisitStatByOS rows through
 * GET_VISIT_STAT and filters them with BLVisitStatFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players' visits in the reporting period, counted by the operating system they came from.
	/// </summary>
	public class VisitsByOSDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Visits by OS";
		public override MethodId LoadingMethodId => MethodIdCM.GET_VISIT_STAT;
		public override Type TargetObjectType => typeof(BLVisitStatByOS);
		public override Type FilterReportType => typeof(BLVisitStatFilter);
		/// <summary>
		/// The permission name differs from Title, so renaming one of them leaves the other
		/// unchanged.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Visits statistics by OS (Server Explorer)");
	}
}
