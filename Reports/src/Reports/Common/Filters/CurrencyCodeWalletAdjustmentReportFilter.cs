/*
 * Paged adjustment-list filter that adds wallets, an initiator login mask, an amount range and a
 * face selection to the date+time period. GetTransport builds a TAdjustmentListFilter, and
 * InitFilter converts each field into it through TLConverter before the base fills in the period.
 * GetOrderProperties gives the layout order of the five editable properties.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	[Serializable]
	[Paging()]
	[ClassVersion("1.0")]
	internal class CurrencyCodeWalletAdjustmentReportFilter : BLRepPeriodWithTimeFilter
	{
		[FilterCategory()]
		[DisplayText("Currency")]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets
		{
			get { return wallets; }
			set { wallets = value; }
		}

		[FilterCategory()]
		[DisplayText("Initiator")]
		[EditMaskString(EditMaskKeys.BackOfficeInitiatorLoginMask)]
		public string Initiator
		{
			get { return initiator; }
			set { initiator = value; }
		}

		[FilterCategory()]
		[DisplayText("Amount")]
		public BLDecimalRange Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		[FilterCategory()]
		[DisplayText("Face")]
		public FaceFilter Networks
		{
			get { return networks; }
			set { networks = value; }
		}

		[CurrencySelector(WalletAttribute.CurrencyCode, false)]
		private WalletGroupedMultiSelector wallets;

		private string initiator;

		private BLDecimalRange amount;

		private FaceFilter networks;

		// For serialization
		protected CurrencyCodeWalletAdjustmentReportFilter()
		{
		}

		protected CurrencyCodeWalletAdjustmentReportFilter(IServer server) : base(server)
		{
		}

	    protected CurrencyCodeWalletAdjustmentReportFilter(SerializationInfo si, StreamingContext ctx)
	        : base(si, ctx)
	    {
	    }


		public override object GetTransport()
		{
			var filter = new TAdjustmentListFilter();
			InitFilter(filter);
			return filter;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires a TAdjustmentListFilter, which GetTransport supplies. wallets must
			// be set because GetSelectedIds is called on it directly.
			var ft = (TAdjustmentListFilter)baseFilter;

			ft.wallets = TLConverter.PrepareGuidArray(wallets.GetSelectedIds());
			// The initiator, amount and faces each go through a TLConverter helper that turns the
			// editable value into its transport field.
			ft.initiatorLoginMask = TLConverter.PrepareString(initiator);
			ft.amount = TLConverter.PrepareDecimalRange(amount);
			ft.faces = TLConverter.PrepareNetworkNamesArray(networks);
			
			// The base call comes last and fills the period fields on the same transport object.
			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// The editor's layout order is the period, then wallets, faces, initiator and amount.
		/// </summary>
		public override String[] GetOrderProperties()
		{
			return new string[]
                   {
                       nameof(ReportPeriodWithTime),
                       nameof(Wallets),
                       nameof(Networks),
                       nameof(Initiator),
                       nameof(Amount)
                   };
		}
	}
}
