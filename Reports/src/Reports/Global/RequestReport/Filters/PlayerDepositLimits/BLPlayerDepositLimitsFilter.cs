using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits
{
	/// <summary>
	/// Filter of the players deposit limits report: faces, limit types (the periods of the
	/// limits), the limit amounts, and whether players without limits are listed too.
	/// </summary>
	internal class BLPlayerDepositLimitsFilter : BLBaseRequestReportFilter
	{
		public BLPlayerDepositLimitsFilter(IServer server) : base(server)
		{
			Face = new FaceFilter(server);
			LimitTypes = TLConverter.GetListSelector("DYID_RESTRICTION_PERIOD_TYPE", server, true);
			Limits = new BLDecimalRange();
		}

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		[DisplayText("Limit type")]
		public ListSelector LimitTypes { get; set; }

		[DisplayText("Limit amount")]
		public BLDecimalRange Limits { get; set; }

		[DisplayText("Show all")]
		public bool ShowAll { get; set; }

		/// <summary>
		/// Every field is required: no limit type chosen is sent as an empty list.
		/// </summary>
		public override TReportFilter CreateTransport()
		{
			return new TPlayerDepositLimitsFilter
			{
				faces = TLConverter.PrepareNetworkNamesArray(Face) ?? new string[0],
				limitTypes = TLConverter.PrepareGUIDArray(LimitTypes, true),
				limits = TLConverter.PrepareDecimalRange(Limits),
				showAll = ShowAll
			};
		}
	}
}
