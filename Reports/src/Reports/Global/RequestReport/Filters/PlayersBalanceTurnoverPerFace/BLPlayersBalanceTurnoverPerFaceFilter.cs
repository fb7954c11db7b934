/*
 * Filter for requesting the players' balance turnover per face report. The constructor starts with
 * an empty period, a wallet multi-selector and a face filter. CreateTransport converts these into
 * the server's filter type.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersBalanceTurnoverPerFace
{
	/// <summary>
	/// Filter of the players' balance turnover per face report: the reporting period, the
	/// currencies and faces.
	/// </summary>
	internal class BLPlayersBalanceTurnoverPerFaceFilter : BLBaseRequestReportFilter
	{
		public BLPlayersBalanceTurnoverPerFaceFilter(IServer server) : base(server)
		{
			ReportingPeriod = new BLDateTimeRange();
			// The selector is built with no extra parameter besides the server.
			Currencies = new WalletGroupedMultiSelector(new SelectorParameters(server, null));
			Face = new FaceFilter(server);
		}

		[DisplayText("Reporting period")]
		[Required]
		public BLDateTimeRange ReportingPeriod { get; set; }

		[DisplayText("Currencies")]
		public WalletGroupedMultiSelector Currencies { get; set; }

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		public override TReportFilter CreateTransport()
		{
			return new TPlayersBalanceTurnoverPerFaceFilter
			{
				reportingPeriod = TLConverter.PrepareDateRange(ReportingPeriod),
				currencies = TLConverter.PrepareGUIDArray(Currencies.GetSelectedIds()),
				faces = TLConverter.PrepareNetworkNamesArray(Face)
			};
		}
	}
}
