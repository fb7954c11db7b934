using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Time
{
    /// <summary>
    /// Tells the open forms when the user's day changes, so relative dates ("today") move on. It
    /// checks once a minute on the UI thread that first used it.
    /// </summary>
    public class SystemClock
    {
        private const int CHECK_INTERVAL_MS = 60 * 1000;

        private static SystemClock instance;

        private readonly Timer timer;
        private DateTime today;

        private SystemClock()
        {
            today = GetToday();
            timer = new Timer { Interval = CHECK_INTERVAL_MS };
            timer.Tick += (sender, args) => Check();
            timer.Start();
        }

        public static SystemClock Instance => instance ??= new SystemClock();

        public event Action DayChanged;

        /// <summary>
        /// Raises DayChanged when the user's date differs from the one seen last.
        /// </summary>
        public void Check()
        {
            var now = GetToday();
            if (now == today)
            {
                return;
            }

            today = now;
            DayChanged?.Invoke();
        }

        private static DateTime GetToday()
        {
            return TimeZoneManager.Instance.GetLocal(TimeZoneManager.Instance.GetUtcNow()).Date;
        }
    }
}
