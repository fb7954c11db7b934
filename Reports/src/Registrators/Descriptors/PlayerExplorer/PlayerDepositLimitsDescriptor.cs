/*
 * Describes the deposit limits report of the Player Explorer. GET_PLAYER_DEPOSIT_LIMITS loads
 * BLDepositLimitsForPlayer rows, which are gathered in a player-specific list type. A single
 * action edits the limits and is also the default action.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's deposit limits (getPlayerDepositLimits takes the player, then the filter).
	/// </summary>
	public class PlayerDepositLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Deposit limits";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_DEPOSIT_LIMITS;
		public override Type TargetObjectType => typeof(BLDepositLimitsForPlayer);
		public override Type FilterReportType => typeof(BLDepositLimitsFilter);
		/// <summary>
		/// This overrides ListType with BLDepositLimitsForPlayerList, so rows of this report are
		/// held in that list class and not in the base class choice.
		/// </summary>
		public override Type ListType => typeof(BLDepositLimitsForPlayerList);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player deposit limits (Player Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new EditDepositLimitsForPlayerAction() };

		/// <summary>
		/// This is the same type as the only ActionTree entry. Keep the two in step, so that the
		/// default is always an action that is listed.
		/// </summary>
		public override Type DefaultActionType => typeof(EditDepositLimitsForPlayerAction);
	}
}
