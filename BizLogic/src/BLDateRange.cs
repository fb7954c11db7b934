/*
 * A date range whose bounds are cut to midnight of their own dates, so the time of day is dropped:
 * a bound at 15:30 becomes 00:00 of the same day.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Period of whole days: the bounds keep only their dates.
    /// </summary>
    [Serializable]
    public class BLDateRange : BLDateTimeRange
    {
        public BLDateRange()
        {
        }

        /// <summary>
        /// Null bounds stay null, so a range can be open on either side.
        /// </summary>
        public BLDateRange(DateTime? from, DateTime? to)
            : base(from?.Date, to?.Date)
        {
        }

        /// <summary>
        /// Only the from/to constructors drop the time here; the rolling period and deserialization
        /// paths pass straight to the base.
        /// </summary>
        public BLDateRange(RollingPeriodType period)
            : base(period)
        {
        }

        /// <summary>
        /// A null transport object gives a range with both bounds null.
        /// </summary>
        public BLDateRange(TDateRange transport)
            : this(transport?.start, transport?.end)
        {
        }

        protected BLDateRange(SerializationInfo serializationInfo, StreamingContext context)
            : base(serializationInfo, context)
        {
        }

        /// <summary>
        /// Returns an empty BLDateRange, not a BLDateTimeRange, so anything built through Create
        /// keeps this date-only type.
        /// </summary>
        protected override BLDateTimeRange Create()
        {
            return new BLDateRange();
        }
    }
}
