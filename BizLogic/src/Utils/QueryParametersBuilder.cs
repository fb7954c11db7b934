using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Utils
{
    /// <summary>
    /// The query part of a URL from names and values, each escaped: "a=1&amp;b=x%3By".
    /// </summary>
    public class QueryParametersBuilder
    {
        private readonly IEnumerable<KeyValuePair<string, string>> values;

        public QueryParametersBuilder(IEnumerable<KeyValuePair<string, string>> values)
        {
            this.values = values;
        }

        public string Build()
        {
            return string.Join("&", values.Select(pair =>
                Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value ?? string.Empty)));
        }
    }
}
