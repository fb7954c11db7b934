/*
 * Request-report filter for face balance turnover per money type: the user picks faces, a general
 * wallet and either a month of days or a date period. CreateTransport turns these into a
 * TFaceBalanceTurnoverPerMoneyTypeFilter, choosing month/year or period by whether ReportBy.Days
 * is set. GetOrderProperties gives the editing order of the three properties.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using F = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType
{
	internal class FaceBalanceTurnoverPerMoneyTypeFilter : BLBaseRequestReportFilter
	{
		/// <summary>
		/// Leaves every property null, so CreateTransport would fail on an instance built this way
		/// unless the properties are assigned first.
		/// </summary>
		public FaceBalanceTurnoverPerMoneyTypeFilter()
		{
		}

		public FaceBalanceTurnoverPerMoneyTypeFilter(IServer server) : base(server)
		{
			Face = new FaceFilter(server);
			WalletType = new WalletSelector(WalletAttributes.General, server);
			// A fresh selector has both Days and ReportPeriod set, so sent as is it takes the days
			// branch below; its GUI converter nulls one of them to pick a mode.
			ReportBy = new ReportByDaysOrPeriodSelector();
		}

		[DisplayText("Face")]
		public FaceFilter Face { get; set; }

		[DisplayText("Currency")]
		public WalletSelector WalletType { get; set; }

        [DisplayText("Report by")]
		public ReportByDaysOrPeriodSelector ReportBy { get; set; }

		public override WebDocPage WebDocPage
		{
			get { return WebDocPages.DOCS_URL_REQREPORTS_FACE_BALANCE_TURNOVER; }
		}

		public override TReportFilter CreateTransport()
		{
			var filter = new TFaceBalanceTurnoverPerMoneyTypeFilter
			{
				faces = TLConverter.PrepareNetworkNamesArray(Face),
				walletType = TLConverter.PrepareGuid(WalletType.SelectedWalletId)
			};

			// Days wins whenever it is non-null; period is sent only when Days is null, and only
			// one of the two modes is filled in.
			if (ReportBy.Days != null)
			{
				filter.month = TLConverter.PrepareGuid(ReportBy.Days.Month);
				filter.year = ReportBy.Days.Year;
			}
			else
			{
				filter.period = TLConverter.PrepareDateRange(ReportBy.ReportPeriod);
			}
			
			return filter;
		}

		/// <summary>
		/// Order of editing: report mode first, then wallet, then faces.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(ReportBy),
				nameof(WalletType),
				nameof(Face),
			};
		}
	}
}
