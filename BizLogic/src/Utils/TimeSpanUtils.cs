using System;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class TimeSpanUtils
    {
        /// <summary>
        /// The whole minutes of the time span, the rest cut off: 90 seconds give 1.
        /// </summary>
        public static int ToTotalMinutes(this TimeSpan timeSpan)
        {
            return (int)timeSpan.TotalMinutes;
        }
    }
}
