using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountryHouseAndRemoteCurrencies
{
	/// <summary>
	/// Filter of the revenue per country in house and remote currencies report, which is requested with no options.
	/// </summary>
	internal class BLRevenuePerCountryHouseAndRemoteCurrenciesFilter : BLBaseRequestReportFilter
	{
		public BLRevenuePerCountryHouseAndRemoteCurrenciesFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerCountryHouseAndRemoteCurrenciesFilter();
		}
	}
}
