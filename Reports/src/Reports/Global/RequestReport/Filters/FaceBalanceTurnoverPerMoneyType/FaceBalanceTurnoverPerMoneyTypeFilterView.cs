/*
 * Turns the server's transport view of a face-balance-turnover filter into caption/value rows for
 * display. The constructor formats everything once: the report-by row takes a "period" caption
 * when the transport carries a period, otherwise a "days" caption with the formatted year and
 * month; wallet and face selections are formatted beside it. Properties lists the rows in the same
 * order as the filter's editing order.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType
{
	internal class FaceBalanceTurnoverPerMoneyTypeFilterView : BLBaseReportFilterView
	{
		/// <summary>
		/// Null when formatting yields nothing; otherwise a flag for "all faces" plus the names of
		/// the chosen ones.
		/// </summary>
		private readonly (bool allFaces, IReadOnlyList<string> selectFaces)? face;
		private readonly string walletType;
		private readonly string reportByValue;
		private readonly string reportByCaption;

		public FaceBalanceTurnoverPerMoneyTypeFilterView(TFaceBalanceTurnoverPerMoneyTypeFilterView transport, IServer server) : base(transport, server)
		{
			// Mirrors the filter: a period means period mode, and anything else is read as year
			// and month.
			if (transport.period is not null)
			{
				reportByValue = FormatDateRange(transport.period);
                reportByCaption = "Report by period";
            }
			else
			{
				reportByValue = FormatYearMonth(transport.year, transport.month);
                reportByCaption = "Report by days";
			}

			walletType = FormatWallet(transport.walletType);
			face = FormatFaces(transport.faces, transport.allFaces);
		}

		public override IReadOnlyList<(string caption, object value)> Properties
		{
			get
			{
				return new List<(string caption, object value)>
				{
					(reportByCaption, reportByValue),
					("Currency", walletType),
					("Face", face),
				};
			}
		}
	}
}
