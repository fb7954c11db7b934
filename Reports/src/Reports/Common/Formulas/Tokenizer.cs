using System.Text;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Formulas
{
    /// <summary>
    ///     Text helpers of the rule and formula language
    /// </summary>
    internal static class Tokenizer
    {
        /// <summary>
        /// Writes the value between quotes; the quote, the backslash and control characters are escaped.
        /// </summary>
        public static void encodeString(StringBuilder output, string value, char quote)
        {
            output.Append(quote);
            foreach (var c in value ?? string.Empty)
            {
                switch (c)
                {
                    case '\\': output.Append("\\\\"); break;
                    case '\n': output.Append("\\n"); break;
                    case '\r': output.Append("\\r"); break;
                    case '\t': output.Append("\\t"); break;
                    default:
                        if (c == quote)
                        {
                            output.Append('\\');
                        }
                        output.Append(c);
                        break;
                }
            }
            output.Append(quote);
        }
    }
}
