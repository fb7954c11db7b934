/*
 * Custom formatter that renders DateTime values relative to the current local time. Today's dates
 * show only the time, other dates this year show day, month and time, and older or later years
 * show the full date. GetFormat returns itself only for ICustomFormatter requests. Format returns
 * null for anything that is not a DateTime, and subclasses change the pattern by overriding
 * GetDateFormat.
 */
using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class DateTimeFormatProvider : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            if (formatType != typeof(ICustomFormatter))
                return null;

            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            var dateTime = arg as DateTime? ?? (DateTime?)null;
            if (dateTime == null)
                return null;

            var now = DateTime.Now;
            var dateFormat = GetDateFormat(dateTime.Value, now);
            // The invariant culture keeps month abbreviations the same whatever the current thread
            // culture.
            return dateTime.Value.ToString(dateFormat, CultureInfo.InvariantCulture);
        }

        protected virtual string GetDateFormat(DateTime dateTime, DateTime now)
        {
            string result;

            if (dateTime.Year != now.Year)
                result = "dd MMM yyyy, HH:mm:ss";
            else if (dateTime.Date != now.Date)
                result = "dd MMM, HH:mm:ss";
            else
                result = "HH:mm:ss";

            return result;
        }
    }
}
