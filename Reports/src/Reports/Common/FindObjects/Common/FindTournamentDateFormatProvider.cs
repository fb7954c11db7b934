/*
 * Formats DateTime values and ignores the format string. For example, a date in the current local
 * year gives "05 Mar 14:30"; in any other year the four-digit year is inserted before the time.
 * Invariant culture keeps month abbreviations in English, and any argument that is not a DateTime
 * yields null.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common {
    public class FindTournamentDateFormatProvider : IFormatProvider, ICustomFormatter {
        public object GetFormat(Type formatType) {
            if (formatType != typeof(ICustomFormatter)) { return null; } 
            return this; 
        }

        public string Format(string format, object arg, IFormatProvider formatProvider) {
            DateTime date;
            if (arg is DateTime) { date = (DateTime)arg; } 
            else { return null; } 

            var dateFormat = (date.Year != DateTime.Now.Year) ? "dd MMM yyyy HH:mm" : "dd MMM HH:mm";

            return date.ToString(dateFormat, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
