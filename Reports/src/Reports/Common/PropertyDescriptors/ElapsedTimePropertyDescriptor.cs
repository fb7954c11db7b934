/*
 * Formats elapsed times for a report column. Spans under 24 hours appear as hh:mm:ss using total
 * hours, spans from 24 to 47 hours as a one-day label, and longer spans by their whole day count.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.PropertyDescriptors
{
    internal  class ElapsedTimePropertyDescriptor : ReportPropertyDescriptor<TimeSpan>
    {
        public ElapsedTimePropertyDescriptor()
        {
            this.HasValueFormatter<string>(Format, null);
        }

        private static string Format(TimeSpan timeSpan)
        {
            int hours = (int)timeSpan.TotalHours;

            if (hours < 24)
            {
                return $"{hours:00}:{timeSpan.Minutes:00}:{timeSpan.Seconds:00}";
            }
            if (hours < 48)
            {
                return "> 1 day";
            }
            // Example: 50 hours shows "> 2 days".
            return $"> {timeSpan.Days} days";
        }
    }
}
