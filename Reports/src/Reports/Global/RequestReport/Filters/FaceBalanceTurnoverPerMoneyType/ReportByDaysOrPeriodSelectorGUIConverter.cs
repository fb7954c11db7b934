/*
 * Links ReportByControl to a ReportByDaysOrPeriodSelector. Two inner converters, one for a month
 * and one for a date range, supply their controls to ReportByControl, whose MonthsChecked switch
 * picks the mode. The getter writes the chosen value into the stored selector and nulls the other,
 * which is what FaceBalanceTurnoverPerMoneyTypeFilter relies on to choose days or period; the
 * setter loads both inner converters. As with the other converters, Value must be set before it is
 * read.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date.Range;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType
{
	internal class ReportByDaysOrPeriodSelectorGUIConverter : BaseGUIConverter<ReportByDaysOrPeriodSelector, ReportByControl>
	{
		private readonly DateTimeRangeGUIConverter periodConverter;
		private readonly DateTimeGUIConverter daysOfMonthConverter;
		private ReportByDaysOrPeriodSelector reportByDaysOrPeriodSelector;

		public ReportByDaysOrPeriodSelectorGUIConverter()
		{
			// Month picker shown with the "MMMM yyyy" pattern, a full month name followed by a
			// four-digit year.
			daysOfMonthConverter = new DateTimeGUIConverter("MMMM yyyy", DateTimeGuiConverterOptions.Default);
			periodConverter = DateTimeRangeGUIConverter.DateTimeRangeGuiConverterFactory.Create();
			control = new ReportByControl(daysOfMonthConverter.Control, periodConverter.Control);
			// Labels the month side of the shared control as days, since this mode reports per day
			// of the chosen month.
			control.SetMonthControlCaption("days");
		}

		public override ReportByDaysOrPeriodSelector Value
		{
			get
			{
				// Exactly one of Days and ReportPeriod is left non-null, so a consumer can tell
				// the mode from nullness alone.
				if (control.MonthsChecked)
				{
					// An empty month picker falls back to the value type's default rather than
					// null, so Days is never null in month mode.
					reportByDaysOrPeriodSelector.Days = new YearMonthFilter(daysOfMonthConverter.Value.GetValueOrDefault());
					reportByDaysOrPeriodSelector.ReportPeriod = null;
				}
				else
				{
					reportByDaysOrPeriodSelector.Days = null;
					reportByDaysOrPeriodSelector.ReportPeriod = periodConverter.Value;
				}

				return reportByDaysOrPeriodSelector;
			}
			set
			{
				// Both inner converters are loaded whatever the mode; this setter does not change
				// which mode the control has checked.
				reportByDaysOrPeriodSelector = value;
				// Days is null for a selector read back from this getter in period mode.
				daysOfMonthConverter.Value = reportByDaysOrPeriodSelector.Days?.Date;
				periodConverter.Value = reportByDaysOrPeriodSelector.ReportPeriod;
			}
		}

		public override void SetTooltip(string tooltip)
		{
			// One tooltip goes to both inner controls, since either may be shown.
			daysOfMonthConverter.SetTooltip(tooltip);
			periodConverter.SetTooltip(tooltip);
		}
	}
}
