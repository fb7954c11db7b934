using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace
{
	/// <summary>
	/// Filter of the revenue per face report, which is requested with no options.
	/// </summary>
	internal class BLRevenuePerFaceFilter : BLBaseRequestReportFilter
	{
		public BLRevenuePerFaceFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerFaceFilter();
		}
	}
}
