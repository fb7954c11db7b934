/*
 * Declares the winners report, the counterpart of LosersDescriptor: BLStatWinners rows loaded
 * through GET_WINNERS_STAT, with no actions or child reports overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.LosersList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Statistics.WinnersList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players
{
	/// <summary>
	/// The players who won most in the reporting period.
	/// </summary>
	public class WinnersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Winners";
		public override MethodId LoadingMethodId => MethodIdCM.GET_WINNERS_STAT;
		public override Type TargetObjectType => typeof(BLStatWinners);
		/// <summary>
		/// The same filter type as LosersDescriptor, so a change to that filter changes both
		/// reports.
		/// </summary>
		public override Type FilterReportType => typeof(BLPlayerStatisticsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Winners (Server Explorer)");
	}
}
