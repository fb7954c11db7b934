using System;

namespace Com.Torsatra.ServiceManager.Core.Common
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// True for no value and for DateTime.MinValue and MaxValue, which stand for "no date".
        /// </summary>
        public static bool IsNullOrMinMax(this DateTime? value)
        {
            return value == null || value.Value == DateTime.MinValue || value.Value == DateTime.MaxValue;
        }
    }
}
