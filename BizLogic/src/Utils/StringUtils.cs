using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.Utils
{
    public static class StringUtils
    {
        private static readonly Regex EndOfLine = new Regex("\r\n|\r|\n");

        /// <summary>
        /// Writes every line break, whatever its kind, as Environment.NewLine, so that a text from
        /// the server shows its lines in a memo cell; null stays null.
        /// </summary>
        public static string ReplaceEndsOfLines(this string text)
        {
            return text == null ? null : EndOfLine.Replace(text, Environment.NewLine);
        }

        /// <summary>
        /// The items comma separated, a line break after each chunk of pageItemsCount items, so
        /// that a long list stays readable in a memo cell.
        /// </summary>
        public static string GetPaginatedCommaSeparatedString(this IEnumerable<string> items, int pageItemsCount)
        {
            List<string> list = items.ToList();
            var lines = new List<string>();
            for (int start = 0; start < list.Count; start += pageItemsCount)
            {
                lines.Add(string.Join(", ", list.Skip(start).Take(pageItemsCount)));
            }
            return string.Join("," + Environment.NewLine, lines);
        }

        public static bool IsTrimmedEmptyString(this string text)
        {
            return text == null || text.Trim().Length == 0;
        }

        /// <summary>
        /// The items one a line; null for no list.
        /// </summary>
        public static string GetMultiLineString<T>(this IEnumerable<T> items)
        {
            return items == null ? null : string.Join(Environment.NewLine, items);
        }

        /// <summary>
        /// The items joined by ", "; null for no list.
        /// </summary>
        public static string GetCommaSeparatedString<T>(this IEnumerable<T> items)
        {
            return items == null ? null : string.Join(", ", items);
        }

        /// <summary>
        /// As GetCommaSeparatedString, each text once, in the order of first appearance.
        /// </summary>
        public static string GetCommaSeparatedUniqueString(this IEnumerable<string> items)
        {
            return items == null ? null : string.Join(", ", items.Distinct());
        }

        /// <summary>
        /// The parts between the separators, trimmed, without empty ones; none for null.
        /// </summary>
        public static string[] SplitAndTrim(this string text, char separator)
        {
            if (text == null)
            {
                return new string[0];
            }
            return text.Split(separator).Select(part => part.Trim()).Where(part => part.Length > 0).ToArray();
        }
    }
}
