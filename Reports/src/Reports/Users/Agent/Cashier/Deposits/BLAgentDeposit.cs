/*
 * Builds one row of the agent deposit report from a TDeposit transport object. It mirrors the
 * withdrawal row with deposit amounts and a deposit details column. Through INewContextObject it
 * also exposes the agent's key as ContextId. The constructor converts the transport once and keeps
 * the results. GetOrderProperties sets the column order. The two raw keys at the end serve
 * ViewAgentDepositPaymentMeansAction.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits
{
	using System;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[ClassVersion("1.9")]
	internal class BLAgentDeposit : BLReportBase, INewContextObject
	{
		[CommonCategory]
		[DisplayText("Agent")]
		public string AgentLogin { get; }

		[CommonCategory]
		[DisplayText("Order amount")]
		[EditMaskString(EditMaskKeys.Currency)]
		public CurrencyMoney CurrencyAmount { get; }

		[CommonCategory]
		[DisplayText("Top-up amount")]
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

		[CommonCategory]
		[DisplayText("System comment")]
		[MemoString]
		public string Comment { get; }

		[CommonCategory]
		[DisplayText("Deposit details")]
		[MemoString]
		public string DepositDetails { get; }

		public BLBaseGUID PaymentSystemTypeId { get; }

		public BLBaseGUID PaymentMeansId { get; }

		public BLGUID ContextId { get; }

		protected BLAgentDeposit(TDeposit transport, IServer server) 
			: base(transport, server)
		{
			// The user object gives both the login shown and the agent key used as context.
			BLUser user = new BLUser(transport.user, server);
			this.AgentLogin = user.Name;
			// ContextId is the agent's user key, not the deposit's key.
			this.ContextId = user.Guid;
			this.Date = TLConverter.GetDateTime(transport.startDate);
			this.PaymentSystem = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
			this.CurrencyAmount = new CurrencyMoney(transport.orderAmount);
			// Text fields here are copied as received, without the PrepareString step the
			// withdrawal row applies.
			this.PaymentMeansNubmer = transport.paymentMeansNumber;
			// The "Top-up amount" column shows the amount credited, separate from the order
			// amount.
			this.WalletAmount = TLConverter.GetMoney(transport.topUpAmount, false);
			// The external ID comes from the transport's externalId1 field.
			this.ExtID = transport.externalId1;
			BLBaseGUID baseGuid = TLConverter.GetBaseGUID(transport.internalId);
			// The internal key is shown in short string form, the same form the withdrawal row
			// uses.
			this.IntID = baseGuid.ToShortString();
			this.Comment = transport.comment;
			this.DepositDetails = transport.depositDetails;
			// Kept raw for the view payment means action. A null PaymentMeansId disables it for
			// this row.
			this.PaymentSystemTypeId = TLConverter.GetBaseGUID(transport.paymentSystemType);
			this.PaymentMeansId = TLConverter.GetBaseGUID(transport.paymentMeansGuid);
		}

		public override string GetCaption()
		{
			return "Deposits";
		}

		public override string[] GetOrderProperties()
		{
			// The entries are property names, so renames stay checked by nameof. ContextId and the
			// raw keys are not listed.
			return new[]
			{
				nameof(this.AgentLogin), nameof(this.Date), nameof(this.PaymentSystem), nameof(this.PaymentMeansNubmer),
				nameof(this.ExtID), nameof(this.IntID), nameof(this.CurrencyAmount), nameof(this.WalletAmount), nameof(this.DepositDetails),
				nameof(this.Comment) 
			};
		}
	}
}
