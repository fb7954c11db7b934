using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerCountry
{
	/// <summary>
	/// Filter of the revenue per country report, which is requested with no options.
	/// </summary>
	internal class BLRevenuePerCountryFilter : BLBaseRequestReportFilter
	{
		public BLRevenuePerCountryFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerCountryFilter();
		}
	}
}
