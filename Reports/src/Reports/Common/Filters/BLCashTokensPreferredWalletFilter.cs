using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
	/// <summary>
	/// Base of the filters that choose one of the wallets games are played in, cash and tokens;
	/// with none chosen each player's preferred wallet counts. The subclass's transport is a
	/// TWalletFilter, and InitFilter puts the chosen wallet and the paging on it.
	/// </summary>
	[Serializable]
	internal abstract class BLCashTokensPreferredWalletFilter : BLReportBaseFilter
	{
		[GamesCurrencySelector(true)]
		private WalletGroupedSingleSelector wallet;

		protected BLCashTokensPreferredWalletFilter()
		{
		}

		protected BLCashTokensPreferredWalletFilter(IServer server)
			: base(server)
		{
		}

		protected BLCashTokensPreferredWalletFilter(SerializationInfo si, StreamingContext ctx)
			: base(si, ctx)
		{
		}

		[DisplayText("Currency")]
		[FilterCategory()]
		public WalletGroupedSingleSelector Wallet
		{
			get { return wallet; }
			set { wallet = value; }
		}

		protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
		{
			((TWalletFilter)baseFilter).wallet = TLConverter.PrepareSelected(wallet);
			return base.InitFilter(baseFilter);
		}
	}
}
