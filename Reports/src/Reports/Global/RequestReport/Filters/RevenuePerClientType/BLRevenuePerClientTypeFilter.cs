using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientType
{
	/// <summary>
	/// Filter of the revenue per client type report, which is requested with no options.
	/// </summary>
	internal class BLRevenuePerClientTypeFilter : BLBaseRequestReportFilter
	{
		public BLRevenuePerClientTypeFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerClientTypeFilter();
		}
	}
}
