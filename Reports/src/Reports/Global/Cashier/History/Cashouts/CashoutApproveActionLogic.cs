/*
 * Prepares and submits a player cashout through the shared cashout bean. It loads wallets, cashout
 * means and balance asynchronously, then sends either an approval of an existing request or a
 * compulsory cashout. A successful balance load chains into a tax-info load when tax is enabled.
 * The loaded tax info is kept so that CalculateTax can recompute bean.Tax whenever the bean calls
 * it with a new amount. Only the request-based constructor sets cashoutRequest; the player-based
 * one leaves it null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
	internal class CashoutApproveActionLogic : BaseCashoutApproveActionLogic
	{
		private readonly BLNewPlayerCashoutRequest cashoutRequest;
		/// <summary>
		/// Null until TaxLoadingCompleted succeeds; while it is null, CalculateTax does nothing.
		/// </summary>
		private BLPlayerCashoutTaxInfo taxInfo;

		/// <summary>
		/// Builds the logic from a player alone, using the Player user type from the session
		/// constants. No payment system, means or paid tax is copied into the bean.
		/// </summary>
		public CashoutApproveActionLogic(BLPlayer player, string viewPaymentMeansPermission, IServer server)
			: base(
				SessionDataCache.Instance[server].Constants.UserTypes.Player,
				player.Guid,
				player.Account,
				player.FullName,
				player.Status,
				server,
				player.Attributes)
		{
			bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
			bean.ViewPaymentMeans = ViewPaymentMeans;
			bean.CalculateTax = CalculateTax;
		}

		/// <summary>
		/// Seeds the base with the request's user, pending amount and comment. It then copies the
		/// request's payment system, means and already paid tax into the bean. Attributes are null
		/// for users that are not BLPlayer.
		/// </summary>
		public CashoutApproveActionLogic(BLNewPlayerCashoutRequest cashoutRequest, string viewPaymentMeansPermission, IServer server)
			: base(
				cashoutRequest.User,
				cashoutRequest.PendingAmount,
				cashoutRequest.Comment,
				server,
				GetPlayerAttributes(cashoutRequest.User)
			)
		{
			this.cashoutRequest = cashoutRequest;
			bean.PaymentSystemId = cashoutRequest.PaymentSystem;
			bean.PaymentMeansId = cashoutRequest.PaymentMeans;
			bean.PaidTax = cashoutRequest.TaxAmount;
			bean.ViewPaymentMeansEnabled = PermissionsUtils.Check(viewPaymentMeansPermission, server);
			bean.ViewPaymentMeans = ViewPaymentMeans;
			bean.CalculateTax = CalculateTax;
		}

		private static IReadOnlyList<PlayerAttribute> GetPlayerAttributes(BLUser user)
		{
			BLPlayer player = user as BLPlayer;
			return player?.Attributes;
		}

		protected override void LoadUserWallets()
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS,
				server, new object[]
				{
					userId
				}, UserWalletsLoadingCompleted);
		}

		protected override void LoadMeans()
		{
			// The cashout-request variant reads cashoutRequest.Guid, so it depends on the
			// request-based constructor having set that field.
			if (bean.OperationType == CashoutBean.CashoutOperationType.Cashout)
			{
				LoadMeansForCashoutRequest();
			}
			else
			{
				LoadMeansForPlayer();
			}
		}

		private void LoadMeansForPlayer()
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AVAILABLE_CASHOUT_MEANS_FOR_PLAYER,
				server, new object[]
				{
					TLConverter.PrepareGuid(userId)
				}, UserMeansLoadingCompleted);
		}

		private void LoadMeansForCashoutRequest()
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_AVAILABLE_CASHOUT_MEANS_FOR_CASHOUT_REQUEST, server, new object[]
				{
					TLConverter.PrepareGuid(userId),
					TLConverter.PrepareGuid(cashoutRequest.Guid)
				},
				UserMeansLoadingCompleted
			);
		}

		protected override void LoadBalance()
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYERS_BALANCES,
				server, new object[]
				{
					walletId, TLConverter.PrepareGUIDArray(userId)
				}, BalanceLoadingCompleted);
		}

		/// <summary>
		/// The base completion handler runs whether or not the load succeeded. Tax is requested
		/// only after a successful balance load while tax is enabled.
		/// </summary>
		private void BalanceLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			if (eventArgs.IsLoaded)
			{
				var balance = CollectionUtils.GetFirstElement<BLPlayerBalance>(eventArgs.Objects);
				bean.AvailableCashBalance = balance.AvailableCashBalance;
				if (bean.TaxEnabled)
				{
					LoadTax();
				}
			}
			base.BalanceLoadingCompleted(eventArgs.IsLoaded);
		}

		private void LoadTax()
		{
			SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYER_CASHOUT_TAX_INFO, server,
				new object[] { userId, walletId }, TaxLoadingCompleted);
		}

		/// <summary>
		/// The server's TaxEnabled flag replaces the bean's value. Tax is recomputed for the
		/// current cashout amount before OnTaxLoaded reports success or failure.
		/// </summary>
		private void TaxLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
		{
			bool taxInfoLoaded = eventArgs.IsLoaded;

			if (taxInfoLoaded)
			{
				taxInfo = eventArgs.Objects.Cast<BLPlayerCashoutTaxInfo>().First();
				bean.TaxEnabled = taxInfo.TaxEnabled;

				CalculateTax(bean.CashoutAmount);
			}
			bean.OnTaxLoaded?.Invoke(taxInfoLoaded);
		}

		/// <summary>
		/// Taxes only the part of the cashout above the current deposit benefit. Example: amount
		/// 500, deposit benefit 200, year benefit 300, rate 10. Since 500 exceeds 300 and 500 - 200
		/// = 300 is positive, tax is 300 * 10 * 0.01 = 30. With amount 250, which is within the
		/// year benefit, no percentage is applied and Tax becomes a new Money of the selected
		/// wallet type.
		/// </summary>
		private void CalculateTax(Money unpaidCashout)
		{
			if (taxInfo == null || !bean.TaxEnabled)
				return;

			Money depositBenefitForCashout = unpaidCashout - taxInfo.CurrentDepositBenefit;

			if (unpaidCashout <= taxInfo.CurrentYearBenefit || depositBenefitForCashout <= Money.ZERO)
				bean.Tax = new Money(bean.SelectedWalletType);
			else
				bean.Tax = depositBenefitForCashout * taxInfo.TaxPercent * 0.01M;
		}

		private void ViewPaymentMeans(BLPlayerCashoutMean cashoutMean)
		{
			var paymentMeansRepository = new PaymentMeansRepository(server);
			BLPaymentSystem paymentSystem = SessionDataCache.Instance[server].PaymentSystems[cashoutMean.PaymentSystemId];
			BLBaseGUID paymentMeansType = paymentSystem.PaymentMeansType;
			// Null when the logic was built from a player; the null guid is then passed on as it
			// is.
			BLBaseGUID cashoutRequestGuid = cashoutRequest?.Guid;
			var action = new OpenPaymentMeansActionLogic(paymentMeansRepository, paymentMeansType, cashoutMean.Guid, true, server);
			action.CallForCashoutRequest(cashoutRequestGuid);
		}

		protected override void Cashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
		{
			// The bean's rolled-back value is wrapped as Money in the current wallet before it is
			// sent with the approval.
			Money transportRolledBack = new Money(bean.RolledBack, walletId, false);

			var request = new BLSetCashoutRequestApproveForPlayerArgs(
				bean.AdminComment, means, deposits, cashoutRequest, transportRolledBack, bean.Tax, bean.CommentToUser
			);

			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_CASHOUT_REQUEST_APPROVE_FOR_PLAYER, server, new object[] { request.CreateTransport() }, SavingDataCompleted);
		}

		protected override void CompulsoryCashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits)
		{
			// These types are passed to the call as its output types to reload.
			Type[] outputTypesToReload =
			{
				typeof(BLPlayerCashoutRequest),
				typeof(BLPlayerSummaryInfo),
				typeof(BLPlayerSummaryInfoForPlayer)
			};

			var parameters = new BLSetPlayerCompulsoryCashoutArgs(bean.CashoutAmount, bean.AdminComment,
				means, deposits, userId, bean.CommentToUser);

			SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYER_COMPULSORY_CASHOUT, server,
				new object[]
				{
					parameters.CreateTransport()
				}, outputTypesToReload,
				SavingDataCompleted);
		}
	}
}
