/*
 * Describes the bets and payouts report of the Player Explorer. GET_B_P_ANALIZER loads
 * BLBPAnalizerRecord rows with a BLBPAnalizerFilter, and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Payout_Bet;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's bets and payouts by game, for spotting suspicious play.
	/// </summary>
	public class PlayerBetsPayoutsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Bets and payouts";
		public override MethodId LoadingMethodId => MethodIdCM.GET_B_P_ANALIZER;
		public override Type TargetObjectType => typeof(BLBPAnalizerRecord);
		public override Type FilterReportType => typeof(BLBPAnalizerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player bets and payouts (Player Explorer)");
		/// <summary>
		/// The filter type above stays set, but this flag is turned off, so the report still has a
		/// filter object for loading while it is marked as not visible.
		/// </summary>
		public override bool VisibleFilter => false;
	}
}
