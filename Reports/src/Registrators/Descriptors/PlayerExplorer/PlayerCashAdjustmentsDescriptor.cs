/*
 * Describes the cash adjustments report of the Player Explorer. GET_ACC_BALANCE_ADJUSTMENT loads
 * BLPlayerCashAdjustment rows under a BLAccBalanceAdjustmentFilter, and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The cash adjustments made to the player, filtered by period, wallet, type, initiator and
	/// amount.
	/// </summary>
	public class PlayerCashAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Cash adjustments";
		/// <summary>
		/// The loading method and the filter both follow the AccBalanceAdjustment naming. Keep them
		/// paired if either one is replaced.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_BALANCE_ADJUSTMENT;
		public override Type TargetObjectType => typeof(BLPlayerCashAdjustment);
		public override Type FilterReportType => typeof(BLAccBalanceAdjustmentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player cash adjustments (Player Explorer)");
	}
}
