/*
 * Builds one row of the agent withdrawal report from a TWithdrawal transport object. The
 * constructor converts each transport field once through TLConverter, and the row keeps only the
 * results. GetOrderProperties sets the column order by property name. The cashout key is stored
 * privately and turned into a short string each time it is read. PaymentSystemTypeId and
 * PaymentMeansId carry no display attributes; ViewAgentWithdrawalsPaymentMeansAction reads them to
 * open the row's payment means.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
	using System;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[ClassVersion("1.10")]
	internal class BLAgentCreditback : BLReportBase
	{
		/// <summary>
		/// Raw cashout key. The CashoutID column formats it on every read instead of storing a
		/// string.
		/// </summary>
		private readonly BLBaseGUID cashoutID;

		[CommonCategory]
		[DisplayText("Agent")]
		public string AgentLogin { get; }

		[CommonCategory]
		[DisplayText("Order amount")]
		[EditMaskString(EditMaskKeys.Currency)]
		public CurrencyMoney CurrencyAmount { get; }

		[CommonCategory]
		[DisplayText("Withdraw amount")]
		[EditMaskString(EditMaskKeys.Currency)]
		public Money WalletAmount { get; }

		[DescriptionText("Deposit payment means number")]
		[CommonCategory]
		[DisplayText("Payment means number")]
		public string PaymentMeansNubmer { get; }

		[DescriptionText("Deposit date")]
		[CommonCategory]
		[DisplayText("Date")]
		[DisplayFormatString("G")]
		public DateTime Date { get; }

		[DescriptionText("Deposit external ID")]
		[CommonCategory]
		[DisplayText("External ID")]
		public string ExtID { get; }

		[DescriptionText("Deposit public ID")]
		[CommonCategory]
		[DisplayText("Public ID")]
		public string IntID { get; }

		[DescriptionText("Payment system")]
		[CommonCategory]
		[DisplayText("Payment system")]
		public TypesSelector PaymentSystem { get; }

		/// <summary>
		/// Computed column, so it always matches the stored key.
		/// </summary>
		[CommonCategory]
		[DisplayText("Cashout ID")]
		public string CashoutID => BLHelper.GuidToShortString(this.cashoutID);

		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector Status { get; }

		[CommonCategory]
		[DisplayText("System comment")]
		[MemoString]
		public string Comment { get; }

		public BLBaseGUID PaymentSystemTypeId { get; }

		public BLBaseGUID PaymentMeansId { get; }

		protected BLAgentCreditback(TWithdrawal transport, IServer server)
			: base(transport, server)
		{
			// The user object is built only to read the agent's login from the transport user.
			BLUser user = new BLUser(transport.user, server);
			this.AgentLogin = user.Name;
			this.Date = TLConverter.GetDateTime(transport.startDate);
			// The "SYNTH_PAYMENT_SYSTEMS" dictionary is the same one the withdrawal filter's
			// payment system selector uses, so shown values match filter choices.
			this.PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
			this.CurrencyAmount = new CurrencyMoney(transport.orderAmount);
			this.PaymentMeansNubmer = TLConverter.PrepareString(transport.paymentMeansNumber);
			this.ExtID = TLConverter.PrepareString(transport.externalId);
			BLBaseGUID intKey = TLConverter.GetBaseGUID(transport.internalId);
			this.IntID = BLHelper.GuidToShortString(intKey);
			// The charged amount is shown in the "Withdraw amount" column, separate from the order
			// amount above.
			this.WalletAmount = TLConverter.GetMoney(transport.chargedAmount, false);
			this.cashoutID = TLConverter.GetBaseGUID(transport.cashoutId);
			this.Status = TLConverter.GetTypesSelector("DYID_TRANSACTION_STATUSES", server, transport.status);
			this.Comment = TLConverter.PrepareString(transport.comment);
			// These two keys are kept unformatted for the view payment means action. A null
			// PaymentMeansId makes that action unavailable for the row.
			this.PaymentSystemTypeId = TLConverter.GetBaseGUID(transport.paymentSystemType);
			this.PaymentMeansId = TLConverter.GetBaseGUID(transport.paymentMeansGuid);
		}

		public override string GetCaption()
		{
			return "Withdrawals";
		}

		public override string[] GetOrderProperties()
		{
			// The entries are property names, and nameof keeps them in step with renames.
			// Properties left out of this list, such as the two raw keys, are not ordered as
			// columns here.
			return new[]
			{
				nameof(this.AgentLogin), nameof(this.PaymentSystem), nameof(this.Status), nameof(this.Date), nameof(this.PaymentMeansNubmer), nameof(this.CashoutID),
				nameof(this.ExtID), nameof(this.IntID), nameof(this.WalletAmount), nameof(this.CurrencyAmount), nameof(this.Comment)
			};
		}
	}
}
