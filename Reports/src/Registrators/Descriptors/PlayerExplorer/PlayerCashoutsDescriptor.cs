/*
 * Describes the cashouts report of the Player Explorer. GET_PLAYER_CASHOUTS loads
 * BLPlayerCashoutRequest rows filtered by BLCashoutFilter, and two actions work on a row, one of
 * them being the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's cashout requests, approved in the cashout dialog.
	/// </summary>
	public class PlayerCashoutsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Cashouts";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_CASHOUTS;
		public override Type TargetObjectType => typeof(BLPlayerCashoutRequest);
		public override Type FilterReportType => typeof(BLCashoutFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player cashouts (Player Explorer)");

		/// <summary>
		/// Approval comes first and the payment means view second. A new array with new action
		/// instances is built on every read.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ApprovePlayerCashoutAction(), new ViewPaymentMeansForPlayerAction() };

		/// <summary>
		/// This names the type of the first ActionTree entry. If that action leaves the array,
		/// change this property too, so that the default is still one of the listed actions.
		/// </summary>
		public override Type DefaultActionType => typeof(ApprovePlayerCashoutAction);
	}
}
