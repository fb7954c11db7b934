using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerClientFromClubByDaysFilter
{
	/// <summary>
	/// Filter of the revenue per client from club games by days report, which is requested with no options.
	/// </summary>
	internal class BLRevenuePerClientFromClubByDaysFilter : BLBaseRequestReportFilter
	{
		public BLRevenuePerClientFromClubByDaysFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerClientFromClubByDaysFilter();
		}
	}
}
