using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenueFromMicrogamingBingo
{
	/// <summary>
	/// Filter of the revenue from MicroGaming bingo report, which is requested with no options.
	/// </summary>
	internal class BLRevenueFromMicrogamingBingoFilter : BLBaseRequestReportFilter
	{
		public BLRevenueFromMicrogamingBingoFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenueFromMicroGamingBingoFilter();
		}
	}
}
