/*
 * Declares the losers report with only the five core properties: BLStatLosers rows loaded through
 * GET_LOSERS_STAT and narrowed by BLPlayerStatisticsFilter. No actions, default action or child
 * reports are overridden, so those come from ReportDescriptor unchanged.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players who lost most in the reporting period.
	/// </summary>
	public class LosersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Losers";
		public override MethodId LoadingMethodId => MethodIdCM.GET_LOSERS_STAT;
		public override Type TargetObjectType => typeof(BLStatLosers);
		public override Type FilterReportType => typeof(BLPlayerStatisticsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Losers (Server Explorer)");
	}
}
