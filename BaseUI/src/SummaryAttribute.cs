using System;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// The grid shows a total of this column under its rows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SummaryAttribute : Attribute
    {
        public SummaryAttribute()
            : this(SummaryType.Sum)
        {
        }

        public SummaryAttribute(SummaryType type)
        {
            Type = type;
        }

        public SummaryType Type { get; }
    }
}
