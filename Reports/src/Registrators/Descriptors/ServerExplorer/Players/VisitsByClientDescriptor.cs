/*
 * Declares the visits by client report with only the core properties: BLVisitStatByClient rows
 * loaded through GET_VISIT_STAT and narrowed by BLVisitStatFilter. No actions, default action or
 * child reports are overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.VisitStatistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players' visits in the reporting period, counted by the client they came with.
	/// </summary>
	public class VisitsByClientDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Visits by client";
		public override MethodId LoadingMethodId => MethodIdCM.GET_VISIT_STAT;
		public override Type TargetObjectType => typeof(BLVisitStatByClient);
		public override Type FilterReportType => typeof(BLVisitStatFilter);
		/// <summary>
		/// The permission name reads "Visits statistics by client", which differs from the Title.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Visits statistics by client (Server Explorer)");
	}
}
