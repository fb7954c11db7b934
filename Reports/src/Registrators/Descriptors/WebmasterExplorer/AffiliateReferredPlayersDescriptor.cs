/*
 * Describes the referred players report of the Affiliate Explorer. BLRevenueFromPlayers rows are
 * loaded through GET_REVENUE_FROM_PLAYERS with a hidden BLGUIDListFilter, and the report offers
 * activation and deactivation actions.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.WebmasterExplorer
{
	/// <summary>
	/// The players that the explorer's affiliate refers, with the activation of the link to one.
	/// </summary>
	public class AffiliateReferredPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Referred players";
		/// <summary>
		/// The loading method and row type name revenue from players, while the title reads
		/// "Referred players"; those names are kept as they stand.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_REVENUE_FROM_PLAYERS;
		public override Type TargetObjectType => typeof(BLRevenueFromPlayers);
		public override Type FilterReportType => typeof(BLGUIDListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate referred players (Affiliate Explorer)");
		public override bool VisibleFilter => false;

		/// <summary>
		/// Activation comes before deactivation, and both are created anew on each read.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ActivateWebmasterReferredPlayerAction(), new DeactivateWebmasterReferredPlayerAction() };
	}
}
