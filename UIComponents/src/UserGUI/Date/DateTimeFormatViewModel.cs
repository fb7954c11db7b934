/*
 * Holds a nullable date, a time mask and a month/year flag, all set once in the constructor and
 * read-only afterwards.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public class DateTimeFormatViewModel : BaseValidateViewModel
    {
        public DateTimeFormatViewModel(DateTime? dateTime, string timeMask, bool isMonthYear)
        {
            DateTime = dateTime;
            TimeMask = timeMask;
            IsMonthYear = isMonthYear;
        }

        public DateTime? DateTime { get; }

        public string TimeMask { get; }

        public bool IsMonthYear { get; }
    }
}
