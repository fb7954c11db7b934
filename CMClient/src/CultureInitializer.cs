/*
 * Builds the process culture: the current culture is recreated with a date format that keeps its
 * own patterns but uses invariant day and month names and Monday-first, four-day-rule weeks; the
 * UI culture becomes invariant, and a custom grid localizer is installed.
 */
using System;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraGrid.Localization;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;

namespace Com.Torsatra.ServiceManager.CMClient
{
    public static class CultureInitializer
    {
        public static void Init()
        {
            CultureInfo.CurrentCulture = new CultureInfo(CultureInfo.CurrentCulture.Name) {DateTimeFormat = CreateDateTimeFormat()};
            CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
            GridLocalizer.Active = new CustomGridLocalizer();
        }
        private static DateTimeFormatInfo CreateDateTimeFormat()
        {
			// The clone is writable even when the current culture's format is read-only, and it
			// keeps the culture's own date patterns and separators.
			DateTimeFormatInfo dtFormat = (DateTimeFormatInfo)CultureInfo.CurrentCulture.DateTimeFormat.Clone();

			//Set static
			DateTimeFormatInfo dtFormatInvariant = DateTimeFormatInfo.InvariantInfo;
			dtFormat.DayNames = dtFormatInvariant.DayNames;
			dtFormat.ShortestDayNames = dtFormatInvariant.ShortestDayNames;
			dtFormat.MonthNames = dtFormatInvariant.MonthNames;
			dtFormat.MonthGenitiveNames = dtFormatInvariant.MonthGenitiveNames;
            dtFormat.AbbreviatedDayNames = dtFormatInvariant.AbbreviatedDayNames;
            dtFormat.AbbreviatedMonthNames = dtFormatInvariant.AbbreviatedMonthNames;
			dtFormat.AbbreviatedMonthGenitiveNames = dtFormatInvariant.AbbreviatedMonthGenitiveNames;
			// A Monday start plus the first-four-day rule gives ISO 8601 style week numbers, e.g.
			// a 1 January falling on a Friday belongs to the previous year's last week.
			dtFormat.CalendarWeekRule = CalendarWeekRule.FirstFourDayWeek;
			dtFormat.FirstDayOfWeek = DayOfWeek.Monday;
			return dtFormat;
        }
    }
}
