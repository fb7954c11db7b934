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
	/// Base of the filters that choose among the wallets games are played in, cash and tokens;
	/// the subclass's transport is a TWalletsFilter, and InitFilter puts the chosen wallets and the
	/// paging on it.
	/// </summary>
	[Serializable]
	internal abstract class BLMultiCashTokensWalletFilter : BLReportBaseFilter
	{
		[GamesCurrencySelector(false)]
		private WalletGroupedMultiSelector wallets;

		protected BLMultiCashTokensWalletFilter()
		{
		}

		protected BLMultiCashTokensWalletFilter(IServer server)
			: base(server)
		{
		}

		protected BLMultiCashTokensWalletFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[DisplayText("Currency")]
		[FilterCategory()]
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
