/*
 * Converts between a count of period units and a TimeSpan, and supplies display names for the
 * units. PeriodType is tested bitwise, so a combined value such as MinuteHour selects several
 * units from the name table. GetPeriod turns a count and a single unit into a TimeSpan, treating a
 * week as 7 days and a month as 30. ParsePeriod reverses this by picking the largest unit that has
 * a nonzero component.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods
{
    internal static  class PeriodTypesConverter
    {
        /// <summary>
        /// Full table of single units and their display names. The filtered dictionaries are built
        /// by scanning it.
        /// </summary>
        private static readonly IDictionary<PeriodType, string> periodTypes = new Dictionary<PeriodType, string>
        {
            {PeriodType.Second, "Seconds"},
            {PeriodType.Minute, "Minutes"},
            {PeriodType.Hour, "Hours"},
            {PeriodType.Day, "Days"},
            {PeriodType.Week, "Weeks"},
            {PeriodType.Month, "Months"},
        };


        private static IDictionary<PeriodType, string> CreatePeriodsDictionary( PeriodType periodType)
        {
            IDictionary<PeriodType, string> periods = new Dictionary<PeriodType, string>();
            foreach (var pair in periodTypes)
            {
                // Keeps a unit when its flag bit is set in the requested value. If MinuteHour
                // includes the Minute and Hour bits, exactly those two entries pass.
                if ((periodType & pair.Key) != 0)
                {
                    periods.Add(pair.Key, pair.Value);
                }
            }
            return periods;
        }

        /// <summary>
        /// Returns the shared static instance, so any change through it affects every caller. The
        /// filtered properties build a fresh dictionary on each access.
        /// </summary>
        public static IDictionary<PeriodType, string> Dictionary => periodTypes;

        public static IDictionary<PeriodType, string> MinuteHourDayWeekMonthDictionary => CreatePeriodsDictionary(PeriodType.MinuteHourDayWeekMonth);

        public static IDictionary<PeriodType, string> MinuteHourDayWeekDictionary => CreatePeriodsDictionary(PeriodType.MinuteHourDayWeek);

        public static IDictionary<PeriodType, string> SecondMinuteDictionary => CreatePeriodsDictionary(PeriodType.SecondMinute);

        public static IDictionary<PeriodType, string> MinuteHourDictionary => CreatePeriodsDictionary(PeriodType.MinuteHour);

        public static IDictionary<PeriodType, string> MinuteHourDayDictionary => CreatePeriodsDictionary(PeriodType.MinuteHourDay);

        /// <summary>
        /// Example: 3 and Week give 21 days, and 2 and Month give 60 days. A combined flag value or
        /// any other unit reaches the default branch and throws.
        /// </summary>
        public static TimeSpan GetPeriod(int periodsCount, PeriodType periodType)
        {
            switch (periodType)
            {
                case PeriodType.Second:
                    return new TimeSpan(0, 0, periodsCount);
                case PeriodType.Minute:
                    return new TimeSpan(0, periodsCount, 0);
                case PeriodType.Hour:
                    return new TimeSpan(periodsCount, 0, 0);
                case PeriodType.Day:
                    return new TimeSpan(periodsCount, 0, 0, 0);
                case PeriodType.Week:
                    return new TimeSpan(7 * periodsCount, 0, 0, 0);
                case PeriodType.Month:
                    return new TimeSpan(30 * periodsCount, 0, 0, 0);
                default:
                    throw new TorsatraException("Unsupported period type: " + periodType);
            }
        }

        public static Tuple<int, PeriodType> ParsePeriod(TimeSpan period)
        {
            // These are components, not totals, so 1 day 3 hours parses as one day and the 3 hours
            // are dropped. Milliseconds are ignored.
            var days = period.Days;
            var hours = period.Hours;
            var minutes = period.Minutes;
            var seconds = period.Seconds;

            PeriodType periodType;
            int periodCount;

            if (days > 0)
            {
                // The 30-day test runs first, so 210 days becomes 7 months rather than 30 weeks.
                // 14 days fails it and becomes 2 weeks, and 10 days becomes 10 days.
                if (days % 30 == 0)
                {
                    periodType = PeriodType.Month;
                    periodCount = days / 30;
                }
                else
                {
                    if (days % 7 == 0)
                    {
                        periodType = PeriodType.Week;
                        periodCount = days / 7;
                    }
                    else
                    {
                        periodType = PeriodType.Day;
                        periodCount = days;
                    }
                }
            }
            else if (hours > 0)
            {
                periodType = PeriodType.Hour;
                periodCount = hours;
            }
            else if (minutes > 0)
            {
                periodType = PeriodType.Minute;
                periodCount = minutes;
            }
            else if (seconds > 0)
            {
                periodType = PeriodType.Second;
                periodCount = seconds;
            }
            else
            {
                // Reached for a zero span, a span shorter than one second, or a negative span,
                // since every component test requires a value above zero.
                throw new TorsatraException(
                    $"Cant define period for: {period.TotalMilliseconds:n0} milliseconds");
            }

            return new Tuple<int, PeriodType>(periodCount, periodType);
        }
    }
}
