using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerSlotMachine
{
	/// <summary>
	/// Filter of the revenue per slot machine availability type report, which is requested with no options.
	/// </summary>
	internal class RevenuePerSlotMachineAvailabilityTypeFilter : BLBaseRequestReportFilter
	{
		public RevenuePerSlotMachineAvailabilityTypeFilter(IServer server) : base(server)
		{
		}

		public override TReportFilter CreateTransport()
		{
			return new TRevenuePerSlotMachineAvailabilityTypeFilter();
		}
	}
}
