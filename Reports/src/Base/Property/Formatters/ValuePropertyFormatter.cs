using System;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property.Formatters
{
    /// <summary>
    /// Makes one aspect of a report cell from its value, with the helpers the formatters share.
    /// </summary>
    public abstract class ValuePropertyFormatter<TValue, TContext, TResult> : IPropertyFormatter<TValue, TResult>
        where TContext : BLReportBase
    {
        public abstract TResult Format(TValue value, BLReportBase context);

        /// <summary>
        /// The server's time (UTC) shown on this machine's clock; the min and max dates stay as they are.
        /// </summary>
        public static DateTime GetLocalDateTime(DateTime date)
        {
            if (date == DateTime.MinValue || date == DateTime.MaxValue)
            {
                return date;
            }

            return date.Kind == DateTimeKind.Local ? date : DateTime.SpecifyKind(date, DateTimeKind.Utc).ToLocalTime();
        }
    }
}
