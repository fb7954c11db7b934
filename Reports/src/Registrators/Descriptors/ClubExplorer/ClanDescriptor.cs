/*
 * Registers the club explorer's root report: a BLClan record loaded through GET_CLAN with a
 * BLClanFilter, shown as a card with the filter hidden. It overrides neither ActionTree nor
 * ReportTree.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Clan;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ClubExplorer
{
	/// <summary>
	/// The explorer's clan, the root report of the Club Explorer.
	/// </summary>
	public class ClanDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Clan";
		public override MethodId LoadingMethodId => MethodIdCM.GET_CLAN;
		public override Type TargetObjectType => typeof(BLClan);
		public override Type FilterReportType => typeof(BLClanFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Clan (Club Explorer)");
		public override bool IsShowAsCard => true;
		public override bool VisibleFilter => false;
	}
}
