using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubFilter
{
	/// <summary>
	/// Filter of the revenue per client from club games report, which is requested with no options.
	/// </summary>
	internal class BLRevenuePerClientFromClubFilter : BLBaseRequestReportFilter
	{
		public BLRevenuePerClientFromClubFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerClientFromClubFilter();
		}
	}
}
