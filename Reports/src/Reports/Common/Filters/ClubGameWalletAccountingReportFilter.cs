/*
 * Accounting filter for club-game reports that adds one wallet choice on top of what
 * AccountingFilter carries. GetTransport creates a TAccountingFilter, and InitFilter stores the
 * selected wallet on it before delegating to the base, which fills the remaining fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	[Serializable]
	[NoPaging()]
	[ClassVersion("1.1")]
	internal class ClubGameWalletAccountingReportFilter : AccountingFilter
	{
		[DisplayText("Currency")]
		[FilterCategory()]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedSingleSelector Wallet
		{
			get { return wallet; }
			set { wallet = value; }
		}

		/// <summary>
		/// The selector's choices are set by this attribute's arguments: the accountable wallet
		/// attribute and the club game type.
		/// </summary>
		[CurrencySelector(WalletAttribute.Accountable, GameMetaType.Club)]
		private WalletGroupedSingleSelector wallet;
		// For serialization
	    protected ClubGameWalletAccountingReportFilter()
		{
		}

		protected ClubGameWalletAccountingReportFilter(IServer server)
			: base(server)
		{
		}

	    protected ClubGameWalletAccountingReportFilter(SerializationInfo si, StreamingContext ctx)
	        : base(si, ctx)
	    {
	    }


		public override object GetTransport()
		{
			var filter = new TAccountingFilter();
			InitFilter(filter);
			return filter;
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			// The cast requires a TAccountingFilter, which is the type GetTransport passes in.
			var ft = (TAccountingFilter)baseFilter;
			ft.wallet = TLConverter.PrepareSelected(wallet);
			return base.InitFilter(ft);
		}

		/// <summary>
		/// Unlike the sibling filters, the wallet comes before the period in the layout order.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(Wallet),
				nameof(ReportPeriodWithTime)
			};
		}
	}
}
