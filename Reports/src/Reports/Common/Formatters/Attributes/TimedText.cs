using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes
{
    /// <summary>
    /// A marker or tooltip line with the time it is ordered by.
    /// </summary>
    public class TimedText
    {
        public TimedText(DateTime time, string text)
        {
            Time = time;
            Text = text;
        }

        public DateTime Time { get; }
        public string Text { get; }
    }
}
