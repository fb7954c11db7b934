/*
 * Adds a grouped multi-wallet choice to the date+time period filter. GetTransport creates a
 * TWalletsRepPeriodFilter and hands it to InitFilter, which writes the selected wallet ids into it
 * and then passes it up the base chain so the period fields are filled on the same object.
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
	[NoPaging()]
	[ClassVersion("1.3")]
	internal class BLWalletsRepPeriodFilter : BLRepPeriodWithTimeFilter
	{
		[DisplayText("Currency")]
		[FilterCategory()]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets
		{
			get { return wallets; }
			set { wallets = value; }
		}

		[GeneralCurrencySelector(false)]
		private WalletGroupedMultiSelector wallets;
		// For serialization
	    protected BLWalletsRepPeriodFilter()
		{
		}

		protected BLWalletsRepPeriodFilter(IServer server)
			: base(server)
		{
		}

	    protected BLWalletsRepPeriodFilter(SerializationInfo si, StreamingContext ctx)
	        : base(si, ctx)
	    {
	    }


		public override object GetTransport()
		{
			var filter = new TWalletsRepPeriodFilter();
			InitFilter(filter);
			return filter;
		}

		/// <summary>
		/// The cast requires a TWalletsRepPeriodFilter, which GetTransport supplies, and wallets
		/// must be set because GetSelectedIds is called on it with no null check.
		/// </summary>
		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			var ft = (TWalletsRepPeriodFilter)baseFilter;
			ft.wallets = TLConverter.PrepareGuidArray(wallets.GetSelectedIds());

			return base.InitFilter(baseFilter);
		}

		/// <summary>
		/// This is the order the editor lays out the properties: the period first, then the
		/// wallets.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(ReportPeriodWithTime),
				nameof(Wallets)
			};
		}
	}
}
