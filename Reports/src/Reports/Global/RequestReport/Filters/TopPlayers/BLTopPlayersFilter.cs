using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TopPlayers
{
	/// <summary>
	/// Filter of the top players report, which is requested with no options.
	/// </summary>
	internal class BLTopPlayersFilter : BLBaseRequestReportFilter
	{
		public BLTopPlayersFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TTopPlayersFilter();
		}
	}
}
