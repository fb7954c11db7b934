using System;
using System.Globalization;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class NumericUtils
    {
        /// <summary>
        /// Cuts the value to the given number of decimal places without rounding, toward zero:
        /// 1.999 at two places is 1.99, -1.999 is -1.99.
        /// </summary>
        public static decimal TruncateDecimalPlaces(decimal value, int places)
        {
            decimal factor = 1m;
            for (int i = 0; i < places; i++)
            {
                factor *= 10m;
            }
            return decimal.Truncate(value * factor) / factor;
        }

        public static decimal TruncateTo2DecimalPlaces(this decimal value)
        {
            return TruncateDecimalPlaces(value, 2);
        }

        /// <summary>
        /// A number of any type, or a text in the current culture (as an editor gives it), as a
        /// decimal; null and an empty text give 0.
        /// </summary>
        public static decimal ParseDecimal(object value)
        {
            switch (value)
            {
                case null:
                    return decimal.Zero;
                case string text:
                    return string.IsNullOrWhiteSpace(text) ? decimal.Zero : decimal.Parse(text, NumberStyles.Number, CultureInfo.CurrentCulture);
                default:
                    return Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            }
        }
    }
}
