using System;
using System.Globalization;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// Reads an editor's value the way the rules compare it.
    /// </summary>
    internal static class ValidationRuleValues
    {
        public static bool IsEmpty(object value)
        {
            return value == null || value is DBNull || (value is string text && text.Length == 0);
        }

        public static string GetText(object value)
        {
            return IsEmpty(value) ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// The value as a number; false for no value or a text that is not a number.
        /// </summary>
        public static bool TryGetNumber(object value, out decimal number)
        {
            number = 0;
            if (IsEmpty(value))
            {
                return false;
            }

            try
            {
                number = value is string text
                    ? decimal.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture)
                    : Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception error) when (error is FormatException || error is InvalidCastException || error is OverflowException)
            {
                return false;
            }
        }
    }
}
