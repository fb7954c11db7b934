using System.Linq;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Writes lines of comma separated values: a field that holds the separator, a quote or a line
    /// break is quoted, with its quotes doubled; a missing field is empty.
    /// </summary>
    public static class CSVHelper
    {
        public static string GetLine(string[] fields, string separator)
        {
            return string.Join(separator, fields.Select(field => Quote(field ?? string.Empty, separator)));
        }

        private static string Quote(string field, string separator)
        {
            if (!field.Contains(separator) && field.IndexOfAny(new[] { '"', '\r', '\n' }) < 0)
                return field;
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }
    }
}
