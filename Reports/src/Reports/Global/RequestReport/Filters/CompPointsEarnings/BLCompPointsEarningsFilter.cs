using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.CompPointsEarnings
{
	/// <summary>
	/// Filter of the comp points earnings report: the reporting period, the amount earned and
	/// faces.
	/// </summary>
	internal class BLCompPointsEarningsFilter : BLBaseRequestReportFilter
	{
		public BLCompPointsEarningsFilter(IServer server) : base(server)
		{
			ReportingPeriod = new BLDateTimeRange();
			CompPoints = new BLDecimalRange();
			Face = new FaceFilter(server);
		}

		[DisplayText("Reporting period")]
		[Required]
		public BLDateTimeRange ReportingPeriod { get; set; }

		[DisplayText("CP earn amount")]
		public BLDecimalRange CompPoints { get; set; }

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		/// <summary>
		/// The comp points range is required: an empty one is sent as a range with no bounds.
		/// </summary>
		public override TReportFilter CreateTransport()
		{
			return new TCompPointsEarningsFilter
			{
				reportingPeriod = TLConverter.PrepareDateRange(ReportingPeriod),
				comppoints = TLConverter.PrepareDecimalRange(CompPoints) ?? new TDecimalRange(),
				face = TLConverter.PrepareNetworkNamesArray(Face)
			};
		}
	}
}
