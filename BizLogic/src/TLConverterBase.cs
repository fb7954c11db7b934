using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Conversions between the transport layer's value objects and business values, both ways.
    /// A missing transport value gives null (or the type's empty value), and null gives a missing
    /// transport value. Numbers travel as invariant-culture text.
    /// </summary>
    public static class TLConverterBase
    {
        public static BLBaseGUID GetBaseGUID(this TGuid guid)
        {
            return guid?.value == null ? null : new BLBaseGUID(guid);
        }

        /// <summary>
        /// As GetBaseGUID, but the empty id also gives null.
        /// </summary>
        public static BLBaseGUID GetNoEmptyBaseGUID(TGuid guid)
        {
            BLBaseGUID result = GetBaseGUID(guid);
            return result == null || result.IsEmpty ? null : result;
        }

        public static BLGUIDList GetGUIDsList(this TGuid[] guids)
        {
            var list = new BLGUIDList();
            if (guids != null)
            {
                foreach (TGuid guid in guids)
                {
                    list.Add(GetBaseGUID(guid));
                }
            }
            return list;
        }

        public static TGuid PrepareGuid(this BLBaseGUID guid)
        {
            return guid?.CreateTransport();
        }

        /// <summary>
        /// A missing date gives DateTime.MinValue.
        /// </summary>
        public static DateTime GetDateTime(this DateTime? date)
        {
            return date ?? DateTime.MinValue;
        }

        public static DateTime? GetDateTimeNullable(this DateTime? date)
        {
            return date;
        }

        public static decimal GetDecimal(this TDecimal value)
        {
            return GetDecimalNullable(value) ?? decimal.Zero;
        }

        public static decimal? GetDecimalNullable(this TDecimal value)
        {
            if (string.IsNullOrEmpty(value?.value))
            {
                return null;
            }
            return decimal.Parse(value.value, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture);
        }

        public static TDecimal PrepareDecimal(this decimal? value)
        {
            return value == null ? null : PrepareDecimal(value.Value);
        }

        public static TDecimal PrepareDecimal(this decimal value)
        {
            return new TDecimal { value = value.ToString(CultureInfo.InvariantCulture) };
        }

        /// <summary>
        /// Duration sent in milliseconds.
        /// </summary>
        public static TimeSpan? GetTimeSpan(this long? milliseconds)
        {
            return milliseconds == null ? (TimeSpan?)null : TimeSpan.FromMilliseconds(milliseconds.Value);
        }

        /// <summary>
        /// Duration sent in whole minutes.
        /// </summary>
        public static TimeSpan? GetTimeSpanFromMinutes(this int? minutes)
        {
            return minutes == null ? (TimeSpan?)null : TimeSpan.FromMinutes(minutes.Value);
        }
    }
}
