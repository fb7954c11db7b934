using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Format of the column's total in a group row of the grid.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SummaryGroupFormatAttribute : Attribute
    {
        public SummaryGroupFormatAttribute(string format)
        {
            Format = format;
        }

        public string Format { get; }
    }
}
