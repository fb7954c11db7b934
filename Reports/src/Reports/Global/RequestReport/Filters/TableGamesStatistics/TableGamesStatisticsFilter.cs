using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TableGamesStatistics
{
	/// <summary>
	/// Filter of the table games statistics report, which is requested with no options.
	/// </summary>
	internal class TableGamesStatisticsFilter : BLBaseRequestReportFilter
	{
		public TableGamesStatisticsFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TTableGamesStatisticsFilter();
		}
	}
}
