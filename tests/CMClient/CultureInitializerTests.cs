/*
 * Runs CultureInitializer.Init while the current culture is German and checks the culture it
 * leaves behind. That culture keeps the German short-date order but uses invariant day and month
 * names, starts weeks on Monday under the four-day first-week rule, and sets the invariant culture
 * as the UI culture.
 */
using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.CMClient;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.CMClient
{
    public class CultureInitializerTests
    {
        /// <summary>
        /// The system's culture keeps its date order, but names are the invariant ones and weeks
        /// start on Monday, the first week having four days of the new year.
        /// </summary>
        [Fact]
        public void Init_keeps_local_date_order_with_invariant_names_and_monday_weeks()
        {
            // Init replaces both thread cultures, so both are saved here and restored in finally;
            // otherwise later tests on this thread would run under the altered cultures.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo uiCulture = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                CultureInitializer.Init();

                DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
                var date = new DateTime(2026, 3, 14);
                Assert.Equal("de-DE", CultureInfo.CurrentCulture.Name);
                // The day-month-year order with dots still comes from de-DE.
                Assert.Equal("14.03.2026", date.ToString("d"));
                Assert.Equal("Saturday 14 March", date.ToString("dddd d MMMM"));
                Assert.Equal("Sat Mar", date.ToString("ddd MMM"));
                Assert.Equal(DayOfWeek.Monday, format.FirstDayOfWeek);
                // That day is a Friday. Its Monday-based week holds only three days of its own
                // year, so under the four-day rule the week counts as week 53 of the year before.
                Assert.Equal(53, format.Calendar.GetWeekOfYear(new DateTime(2027, 1, 1), format.CalendarWeekRule, format.FirstDayOfWeek));
                Assert.Same(CultureInfo.InvariantCulture, CultureInfo.CurrentUICulture);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                CultureInfo.CurrentUICulture = uiCulture;
            }
        }
    }
}
