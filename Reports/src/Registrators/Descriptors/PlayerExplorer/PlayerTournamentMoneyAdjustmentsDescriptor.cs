/*
 * Describes the Player Explorer report of adjustments to a player's tournament money. Rows load
 * through GET_TOURNAMENT_MONEY_ADJUSTMENTS as BLPlayerTournamentMoneyAdjustment objects, and the
 * Feature attribute ties the class to the TOURNAMENT_MONEY feature key.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The adjustments of the player's tournament money.
	/// </summary>
	[Feature(FeatureKeys.TOURNAMENT_MONEY)]
	public class PlayerTournamentMoneyAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "TM adjustments";
		/// <summary>
		/// This descriptor overrides neither ActionTree nor ReportTree, so it sets no row actions
		/// or child reports of its own.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_TOURNAMENT_MONEY_ADJUSTMENTS;
		public override Type TargetObjectType => typeof(BLPlayerTournamentMoneyAdjustment);
		public override Type FilterReportType => typeof(BLPlayerTournamentMoneyAdjustmentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player TM adjustments (Player Explorer)");
	}
}
