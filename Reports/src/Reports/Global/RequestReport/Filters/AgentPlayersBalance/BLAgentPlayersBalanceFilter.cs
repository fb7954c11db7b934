/*
 * Filter for requesting an agent's players balance report. The agent login and the period are
 * required. The currency selector offers general wallets, and its display depends on the
 * multiple-general-wallets feature. CreateTransport converts each field into the server's filter
 * type.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using F = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.AgentPlayersBalance
{
	/// <summary>
	/// Filter of the agent's players balance report: the agent, whether the players of its sub
	/// agents count, the reporting period and the currency.
	/// </summary>
	internal class BLAgentPlayersBalanceFilter : BLBaseRequestReportFilter
	{
		public BLAgentPlayersBalanceFilter(IServer server) : base(server)
		{
			ReportPeriod = new BLDateTimeRange();
			// Offers only wallets with the general attribute.
			Wallet = new WalletSelector(WalletAttributes.General, server);
		}

		[DisplayText("Agent login")]
		[Required]
		[EditMaskString(EditMaskKeys.EditMaskString)]
		public string AgentLogin { get; set; }

		[DisplayText("Include sub agent's players")]
		public bool IncludeSubAgentsPlayers { get; set; }

		[DisplayText("Reporting period")]
		[Required]
		public BLDateTimeRange ReportPeriod { get; set; }

		/// <summary>
		/// The feature attribute governs only this property's display. CreateTransport sends
		/// SelectedWalletId either way.
		/// </summary>
		[DisplayText("Currency")]
		[Feature(F.MULTIPLE_GENERAL_WALLETS)]
		public WalletSelector Wallet { get; set; }

		public override TReportFilter CreateTransport()
		{
			return new TAgentPlayersBalanceFilter
			{
				agentLogin = TLConverter.PrepareString(AgentLogin),
				includeSubAgentsPlayers = IncludeSubAgentsPlayers,
				reportPeriod = TLConverter.PrepareDateRange(ReportPeriod),
				wallet = TLConverter.PrepareGuid(Wallet.SelectedWalletId)
			};
		}
	}
}
