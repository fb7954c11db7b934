/*
 * Registers the player explorer's affiliate links report, which loads BLAffiliateAnalizerRecord
 * rows through GET_WEBMASTER_ANALIZER and filters them with BLAffiliateAnalizerRecordFilter; it
 * declares no actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AffiliateLinks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The affiliates linked to the player by the fraud checks, with the suspicions raised.
	/// </summary>
	public class PlayerAffiliateLinksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Affiliate links";
		/// <summary>
		/// The method id is named for the webmaster analizer, while the title speaks of affiliate
		/// links; both refer to this one report.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_WEBMASTER_ANALIZER;
		public override Type TargetObjectType => typeof(BLAffiliateAnalizerRecord);
		public override Type FilterReportType => typeof(BLAffiliateAnalizerRecordFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player affiliate links (Player Explorer)");
	}
}
