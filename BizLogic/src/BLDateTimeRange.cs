using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Period of a filter; it travels as the start and end of a TDateRange.
    /// </summary>
    [Serializable]
    public class BLDateTimeRange : BaseRange<DateTime>, ISerializable, ICloneable
    {
        public BLDateTimeRange()
        {
        }

        public BLDateTimeRange(DateTime? from, DateTime? to)
            : base(from, to)
        {
        }

        /// <summary>
        /// The period of the given kind that ends with today: it starts at midnight of its first
        /// day and ends at midnight after today.
        /// </summary>
        public BLDateTimeRange(RollingPeriodType period)
        {
            DateTime tomorrow = DateTime.Today.AddDays(1);
            To = tomorrow;
            switch (period)
            {
                case RollingPeriodType.Today:
                    From = DateTime.Today;
                    break;
                case RollingPeriodType.LastWeek:
                    From = tomorrow.AddDays(-7);
                    break;
                case RollingPeriodType.LastMonth:
                    From = tomorrow.AddMonths(-1);
                    break;
                case RollingPeriodType.Last90Days:
                    From = tomorrow.AddDays(-90);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(period), period, null);
            }
        }

        public BLDateTimeRange(TDateRange transport)
            : this(transport?.start, transport?.end)
        {
        }

        public BLDateTimeRange(BLDateTimeRange range)
            : this(range?.From, range?.To)
        {
        }

        protected BLDateTimeRange(SerializationInfo serializationInfo, StreamingContext context)
        {
            From = (DateTime?)serializationInfo.GetValue(nameof(From), typeof(DateTime?));
            To = (DateTime?)serializationInfo.GetValue(nameof(To), typeof(DateTime?));
        }

        public virtual void GetObjectData(SerializationInfo serializationInfo, StreamingContext context)
        {
            serializationInfo.AddValue(nameof(From), From);
            serializationInfo.AddValue(nameof(To), To);
        }

        /// <summary>
        /// A range of the same class with the same values.
        /// </summary>
        public object Clone()
        {
            BLDateTimeRange range = Create();
            CopyTo(range);
            return range;
        }

        protected virtual void CopyTo(BLDateTimeRange range)
        {
            range.From = From;
            range.To = To;
        }

        protected virtual BLDateTimeRange Create()
        {
            return new BLDateTimeRange();
        }

        /// <summary>
        /// The range a new report filter starts with: the last seven days.
        /// </summary>
        public static BLDateTimeRange CreateDefaultRange()
        {
            return new BLDateTimeRange(RollingPeriodType.LastWeek);
        }

        public static BLDateTimeRange CreateTodayRange()
        {
            return new BLDateTimeRange(RollingPeriodType.Today);
        }

        public TDateRange CreateTransport()
        {
            return new TDateRange { start = From, end = To };
        }
    }
}
