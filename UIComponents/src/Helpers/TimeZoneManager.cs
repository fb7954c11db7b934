using System;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// The time offset the client shows dates in. The server keeps dates in UTC; by default they
    /// are shown in the offset of this machine.
    /// </summary>
    public class TimeZoneManager
    {
        private TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow);

        public static TimeZoneManager Instance { get; } = new TimeZoneManager();

        public event EventHandler OnTimeOffsetChanged;

        public TimeSpan Offset
        {
            get => offset;
            set
            {
                if (offset == value)
                {
                    return;
                }

                offset = value;
                OnTimeOffsetChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The offset as shown beside dates, e.g. "UTC+02:00" or "UTC-05:30".
        /// </summary>
        public string OffsetString => "UTC" + (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString(@"hh\:mm");

        /// <summary>
        /// A UTC date as shown to the user; MinValue and MaxValue stay as they are.
        /// </summary>
        public DateTime GetLocal(DateTime utc)
        {
            if (utc == DateTime.MinValue || utc == DateTime.MaxValue)
            {
                return utc;
            }

            return DateTime.SpecifyKind(utc, DateTimeKind.Unspecified).Add(offset);
        }

        public DateTime? GetLocal(DateTime? utc)
        {
            return utc.HasValue ? GetLocal(utc.Value) : (DateTime?)null;
        }

        /// <summary>
        /// A date typed by the user, in UTC.
        /// </summary>
        public DateTime GetUtc(DateTime local)
        {
            if (local == DateTime.MinValue || local == DateTime.MaxValue)
            {
                return local;
            }

            return DateTime.SpecifyKind(DateTime.SpecifyKind(local, DateTimeKind.Unspecified).Subtract(offset), DateTimeKind.Utc);
        }

        public DateTime GetUtcNow()
        {
            return DateTime.UtcNow;
        }

        /// <summary>
        /// Start of the user's current day, in UTC.
        /// </summary>
        public DateTime GetUtcToday()
        {
            return GetUtc(GetLocal(DateTime.UtcNow).Date);
        }
    }
}
