using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFaceByDays
{
	/// <summary>
	/// Filter of the revenue per face by days report, which is requested with no options.
	/// </summary>
	internal class BLRevenuePerFaceByDaysFilter : BLBaseRequestReportFilter
	{
		public BLRevenuePerFaceByDaysFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerFaceByDaysFilter();
		}
	}
}
