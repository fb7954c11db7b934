using System;

namespace Com.Torsatra.ServiceManager.Reports.Base.Property
{
    /// <summary>
    /// How a report cell draws its value.
    /// </summary>
    [Flags]
    public enum PropertyView
    {
        Text = 0,
        Memo = 1,
        Html = 2,
        DescriptionHtml = 4,
        Sparkline = 8,
        RightIcon = 16,
        Seconds = 32,
        CheckBox = 64
    }
}
