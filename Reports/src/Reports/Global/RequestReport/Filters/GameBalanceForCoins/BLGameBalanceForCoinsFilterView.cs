/*
 * Formats the transport view of a game-balance-for-coins filter into two display rows, period then
 * currency, computed once in the constructor.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.GameBalanceForCoins
{
	internal class BLGameBalanceForCoinsFilterView : BLBaseReportFilterView
	{
		private readonly string wallet;
		private readonly string reportPeriod;

		/// <summary>
		/// Formatting happens here once, so Properties returns fixed strings on every call.
		/// </summary>
		public BLGameBalanceForCoinsFilterView(TGameBalanceForCoinsFilterView transport, IServer server) : base(transport, server)
		{
			reportPeriod = FormatDateRange(transport.reportPeriod);
			wallet = FormatWallet(transport.wallet);
		}

		public override IReadOnlyList<(string caption, object value)> Properties
		{
			get
			{
				return new List<(string caption, object value)>
				{
					("Reporting period", reportPeriod),
					("Currency", wallet)
				};
			}
		}
	}
}
