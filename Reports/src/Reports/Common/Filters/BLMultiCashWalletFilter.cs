using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Base of the filters that choose among several cash (general) wallets; the subclass's
	/// transport is a TWalletsFilter, and InitFilter puts the chosen wallets and the paging on it.
	/// </summary>
	[Serializable]
	internal abstract class BLMultiCashWalletFilter : BLReportBaseFilter
	{
		[GeneralCurrencySelector(false)]
		private WalletGroupedMultiSelector wallets;

		protected BLMultiCashWalletFilter()
		{
		}

		protected BLMultiCashWalletFilter(IServer server)
			: base(server)
		{
		}

		protected BLMultiCashWalletFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[DisplayText("Currency")]
		[FilterCategory()]
		[Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedMultiSelector Wallets
		{
			get { return wallets; }
			set { wallets = value; }
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			((TWalletsFilter)baseFilter).wallets = TLConverter.PrepareGuidArray(wallets.GetSelectedIds());
			return base.InitFilter(baseFilter);
		}
	}
}
