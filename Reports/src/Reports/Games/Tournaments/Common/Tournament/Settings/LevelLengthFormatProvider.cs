/*
 * Formats tournament level lengths as a number of minutes followed by "min" when used as the
 * provider of string.Format. Time spans and numbers become minutes, null becomes an empty string,
 * and any other value falls through to plain current-culture text.
 */
using System;
using System.Globalization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings
{
    /// <summary>
    /// Shows a level length, given in minutes (or as a time span), as "15 min"; anything else is
    /// shown as it is.
    /// </summary>
    internal class LevelLengthFormatProvider : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            // Returning itself only for ICustomFormatter is what makes string.Format send each
            // argument through Format below; for any other request the caller falls back to
            // default formatting.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            switch (arg)
            {
                case null:
                    return string.Empty;
                case TimeSpan length:
                    // Takes the whole span in minutes, fractions included: 90 seconds gives 1.5
                    // and is shown as "1.5 min".
                    return Minutes((decimal)length.TotalMinutes);
                // Writes the value as invariant text and parses it back, so any numeric type ends
                // up as a decimal. A string is IConvertible too, so "20" is shown as "20 min",
                // while text that does not parse falls through to the default case.
                case IConvertible number when decimal.TryParse(Convert.ToString(number, CultureInfo.InvariantCulture),
                                                               NumberStyles.Number, CultureInfo.InvariantCulture, out decimal minutes):
                    return Minutes(minutes);
                default:
                    return Convert.ToString(arg, CultureInfo.CurrentCulture);
            }
        }

        private static string Minutes(decimal minutes)
        {
            // The "0.##" pattern keeps at most two decimals and drops trailing zeros: 15 gives "15
            // min" and 12.345 gives "12.35 min".
            return minutes.ToString("0.##", CultureInfo.CurrentCulture) + " min";
        }
    }
}
