/*
 * Describes the payment means report of the Player Explorer. GET_PLAYERS_PAYMENT_MEANS_LIST loads
 * BLPaymentMeansListItem rows under a BLPlayersPaymentMeansListFilter, and two actions change the
 * status of a payment means.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's payment means, marked as active or deleted.
	/// </summary>
	public class PlayerPaymentMeansDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Payment means";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_PAYMENT_MEANS_LIST;
		public override Type TargetObjectType => typeof(BLPaymentMeansListItem);
		public override Type FilterReportType => typeof(BLPlayersPaymentMeansListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player payment means (Player Explorer)");

		/// <summary>
		/// Mark as active comes first and mark as deleted second. Both come from the namespace of
		/// the cashouts payment mean view, and no default action is set, so the base class value
		/// applies.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new MarkPaymentMeansAsActivePlayerAction(), new MarkPaymentMeansAsDeletedPlayerAction() };
	}
}
