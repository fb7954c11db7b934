/*
 * Holds both choices of the days-or-period switch: a year-month for day-by-day reporting and a
 * date range. The constructor fills both with defaults; the GUI converter leaves only the chosen
 * one non-null, which the filter then reads to pick the transport mode.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType
{
	internal class ReportByDaysOrPeriodSelector
	{
		public ReportByDaysOrPeriodSelector()
		{
			ReportPeriod = BLDateTimeRange.CreateDefaultRange();
			Days = new YearMonthFilter();
		}

		public YearMonthFilter Days { get; set; }

		public BLDateTimeRange ReportPeriod { get; set; }
	}
}
