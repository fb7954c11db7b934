using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Format in which the grid and the view forms show the value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DisplayFormatStringAttribute : Attribute
    {
        public DisplayFormatStringAttribute(string format)
        {
            Format = format;
        }

        /// <summary>
        /// .NET format string of the value, e.g. "G" for a date with time.
        /// </summary>
        public string Format { get; }
    }
}
