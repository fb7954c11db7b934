/*
 * Holds the criteria for the agent withdrawal report and packs them into a TAgentCreditBackFilter
 * for the server. Status and payment system choices come from dictionary-backed list selectors.
 * The cashout ID is typed as text and parsed into a key. GetTransport fills the report-specific
 * arrays first, then hands the object to the inherited InitFilter.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Creditbacks
{
	using System;
	using System.Runtime.Serialization;

	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
	using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[Serializable]
	[Paging]
	[ClassVersion("1.7")]
	internal class BLAgentCreditbackFilter : BLCashOperationListFilter
	{
		/// <summary>
		/// Marked NonSerialized, so a filter restored through the serialization constructor starts
		/// with no cashout ID.
		/// </summary>
		[NonSerialized]
		private BLBaseGUID cashoutId;

		[DictionarySelector("DYID_TRANSACTION_STATUSES", true)]
		private ListSelector statuses;

		[DictionarySelector("SYNTH_PAYMENT_SYSTEMS", true)]
		private ListSelector type;

		[DisplayText("Payment system")]
		[FilterCategory]
		public ListSelector Type
		{
			get => this.type;
			set => this.type = value;
		}

		[DisplayText("Status")]
		[FilterCategory]
		public ListSelector Statuses
		{
			get => this.statuses;
			set => this.statuses = value;
		}

		[DisplayText("Cashout ID")]
		[FilterCategory]
		[EditMaskString(EditMaskKeys.Key | EditMaskKeys.Guid)]
		public string CashoutID
		{
			get { return BLHelper.GuidToShortString(this.cashoutId); }
			// A null value clears the criterion. Any other text goes to the BLBaseGUID constructor
			// as is.
			set { this.cashoutId = value == null ? null : new BLBaseGUID(value); }
		}

		protected BLAgentCreditbackFilter(IServer server)
			: base(server)
		{
		}

		protected BLAgentCreditbackFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		public override object GetTransport()
		{
			// Agent IDs come from the inherited Ids. Each criterion is sent as a key array.
			TAgentCreditBackFilter filter = new TAgentCreditBackFilter
			{
				type = TLConverter.PrepareGUIDArray(this.type, false),
				status = TLConverter.PrepareGUIDArray(this.statuses, false),
				agentIds = TLConverter.PrepareGUIDArray(this.Ids),
				cashoutIds = TLConverter.PrepareGUIDArray(this.cashoutId)
			};
			// InitFilter runs after the arrays are set and receives the same object that is
			// returned.
			this.InitFilter(filter);
			return filter;
		}

		public override string[] GetOrderProperties()
		{
			// Sets the editor order. ReportPeriodWithTime and Wallets are inherited from the base
			// filter.
			return new[]
			{
				nameof(this.ReportPeriodWithTime), nameof(this.Wallets), nameof(this.Statuses), nameof(this.Type), nameof(this.CashoutID)
			};
		}
	}
}
