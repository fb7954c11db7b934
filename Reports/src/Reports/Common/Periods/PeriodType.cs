using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods
{
    /// <summary>
    /// Units of a period; the combined values name the units that an editor offers.
    /// </summary>
    [Flags]
    internal enum PeriodType
    {
        Second = 1,
        Minute = 2,
        Hour = 4,
        Day = 8,
        Week = 16,
        Month = 32,
        SecondMinute = Second | Minute,
        MinuteHour = Minute | Hour,
        MinuteHourDay = MinuteHour | Day,
        MinuteHourDayWeek = MinuteHourDay | Week,
        MinuteHourDayWeekMonth = MinuteHourDayWeek | Month
    }
}
