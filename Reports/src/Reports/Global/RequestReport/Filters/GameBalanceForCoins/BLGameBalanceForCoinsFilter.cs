/*
 * Request-report filter for game balance by coins: one general wallet picked from a grouped single
 * selector plus a reporting period. CreateTransport copies both into a TGameBalanceForCoinsFilter,
 * and GetOrderProperties puts the period before the wallet. The protected parameterless
 * constructor leaves both fields null.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using F = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.GameBalanceForCoins
{
	internal class BLGameBalanceForCoinsFilter : BLBaseRequestReportFilter
	{
		private WalletGroupedSingleSelector wallet;
		private BLDateTimeRange reportPeriod;

		public BLGameBalanceForCoinsFilter(IServer server) : base(server)
		{
			// Limited to general wallets with no game meta type; the last argument's meaning is
			// set by WalletGroupedSingleSelector.
			wallet = new WalletGroupedSingleSelector(server, WalletAttributes.General, GameMetaType.None, false);
			// Starts as a plain new range, not the default range some other filters create.
			reportPeriod = new BLDateTimeRange();
		}

		/// <summary>
		/// Shown only when the multiple-general-wallets feature is on; CreateTransport still sends
		/// the selector either way.
		/// </summary>
		[DisplayText("Currency")]
		[Feature(F.MULTIPLE_GENERAL_WALLETS)]
		public WalletGroupedSingleSelector Wallet
		{
			get => wallet;
			set => wallet = value;
		}

		[DisplayText("Reporting period")]
		public BLDateTimeRange ReportPeriod
		{
			get => reportPeriod;
			set => reportPeriod = value;
		}

		public override TReportFilter CreateTransport()
		{
			return new TGameBalanceForCoinsFilter
			{
				reportPeriod = TLConverter.PrepareDateRange(reportPeriod),
				wallet = TLConverter.PrepareSelected(wallet)
			};
		}

		public override string[] GetOrderProperties()
		{
			return new[] { nameof(ReportPeriod), nameof(Wallet) };
		}

		protected BLGameBalanceForCoinsFilter()
		{
		}
	}
}
