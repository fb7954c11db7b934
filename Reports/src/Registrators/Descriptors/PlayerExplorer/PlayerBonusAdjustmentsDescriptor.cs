/*
 * Describes the bonus money adjustments report of the Player Explorer. GET_ACC_BONUS_ADJUSTMENTS
 * loads BLPlayerBonusAdjustment rows, and no actions are attached.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The bonus money adjustments made to the player.
	/// </summary>
	public class PlayerBonusAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Bonus money adjustments";
		public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_BONUS_ADJUSTMENTS;
		public override Type TargetObjectType => typeof(BLPlayerBonusAdjustment);
		/// <summary>
		/// PlayerAdjustmentListFilter comes from the common filters namespace and not from a
		/// bonus-specific one, so other reports that use it share its shape.
		/// </summary>
		public override Type FilterReportType => typeof(PlayerAdjustmentListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player bonus money adjustments (Player Explorer)");
	}
}
