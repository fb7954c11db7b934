/*
 * Describes the deposits report of the Player Explorer. GET_PLAYER_DEPOSITS loads BLPlayerDeposit
 * rows under a BLPlayerDepositFilter, and it offers actions on the transaction plus a payment
 * means view, with no default action set.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's deposits, with the actions on a pending one and its payment means.
	/// </summary>
	public class PlayerDepositsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Deposits";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_DEPOSITS;
		public override Type TargetObjectType => typeof(BLPlayerDeposit);
		public override Type FilterReportType => typeof(BLPlayerDepositFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player deposits (Player Explorer)");

		/// <summary>
		/// There are five entries: manual approve, manual decline and restart act on the
		/// transaction, then an ActionSeparator, then the payment means view. The position of the
		/// separator in the array decides where the two groups split.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ManualApproveForPlayerAction(), new ManualDeclineForPlayerAction(), new RestartTransactionForPlayerAction(), new ActionSeparator(), new ViewPaymentMeansPlayerAction() };
	}
}
