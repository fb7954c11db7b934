using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerExclusions
{
	/// <summary>
	/// Filter of the players exclusions report: faces and when the exclusions started.
	/// </summary>
	internal class BLPlayerExclusionsFilter : BLBaseRequestReportFilter
	{
		public BLPlayerExclusionsFilter(IServer server) : base(server)
		{
			Face = new FaceFilter(server);
			ExcludedFrom = new BLDateTimeRange();
		}

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		[DisplayText("Exclusion started")]
		public BLDateTimeRange ExcludedFrom { get; set; }

		/// <summary>
		/// Faces are required: all faces are sent as an empty list.
		/// </summary>
		public override TReportFilter CreateTransport()
		{
			return new TPlayerExclusionsFilter
			{
				faces = TLConverter.PrepareNetworkNamesArray(Face) ?? new string[0],
				excludedFrom = TLConverter.PrepareDateRange(ExcludedFrom)
			};
		}
	}
}
