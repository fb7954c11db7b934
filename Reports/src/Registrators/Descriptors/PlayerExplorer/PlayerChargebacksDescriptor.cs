/*
 * Describes the chargebacks report of the Player Explorer. GET_PLAYER_CHARGEBACKS loads
 * BLPlayerChargeBack rows with a BLPlayerChargebackFilter, and one action is attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's chargebacks, with the payment means of one of them.
	/// </summary>
	public class PlayerChargebacksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Chargebacks";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_CHARGEBACKS;
		public override Type TargetObjectType => typeof(BLPlayerChargeBack);
		public override Type FilterReportType => typeof(BLPlayerChargebackFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player chargebacks (Player Explorer)");

		/// <summary>
		/// This is the chargeback variant of the payment means view, a different class from the
		/// ones the cashouts and deposits reports use. The class has no DefaultActionType override,
		/// so the base class value applies.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewPaymentMeansForPlayerChargeBackAction() };
	}
}
