// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System;
using System.Globalization;

namespace DevExpress.Utils
{
    /// <summary>How a value is turned into text: a format string of a kind.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }

        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value is IFormattable formattable && FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString))
            {
                return formattable.ToString(FormatString, CultureInfo.CurrentCulture);
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
