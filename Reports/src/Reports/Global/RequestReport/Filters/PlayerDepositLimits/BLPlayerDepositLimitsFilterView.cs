/*
 * Turns a deposit limits report's filter from the server into read-only caption/value pairs. The
 * constructor formats the faces, the limit types and the limit range once, and Properties lists
 * them in a fixed order.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayerDepositLimits
{
	/// <summary>
	/// Read-only summary of a players deposit limits report's filter.
	/// </summary>
	internal class BLPlayerDepositLimitsFilterView : BLBaseReportFilterView
	{
		private readonly (bool allFaces, IReadOnlyList<string> faces)? face;
		private readonly (bool allLimitTypes, IReadOnlyList<string> limitTypes)? limitTypes;
		private readonly string limits;

		public BLPlayerDepositLimitsFilterView(TPlayerDepositLimitsFilterView transport, IServer server) : base(transport, server)
		{
			ShowAll = transport.showAll;
			face = FormatFaces(transport.faces, transport.allFaces);
			limitTypes = FormatDictionary("DYID_RESTRICTION_PERIOD_TYPE", transport.limitTypes, transport.allLimitTypes);
			// A missing range, or one with both ends missing, shows as null. If either end is
			// present, the range's own text is used.
			limits = transport.limits == null || transport.limits.low == null && transport.limits.high == null
				? null
				: TLConverter.GetDecimalRange(transport.limits.low, transport.limits.high).ToString();
		}

		/// <summary>
		/// Whether players without limits are listed too.
		/// </summary>
		public bool ShowAll { get; }

		public override IReadOnlyList<(string caption, object value)> Properties
		{
			get
			{
				// A new list is built on each read, in the order face, limit type, limit.
				return new List<(string, object)>
				{
					("Face", face),
					("Limit type", limitTypes),
					("Limit", limits)
				};
			}
		}
	}
}
