/*
 * Date-only variant of DateTimeFormatProvider: day and month within the current year, with the
 * year added for other years.
 */
using System;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class DateFormatProvider : DateTimeFormatProvider
    {
        protected override string GetDateFormat(DateTime dateTime, DateTime now)
        {
            return (dateTime.Year == now.Year) ? "dd MMM" : "dd MMM yyyy";
        }
    }
}
