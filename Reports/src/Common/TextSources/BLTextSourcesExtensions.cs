using System.Linq;
using System.Net;

namespace Com.Torsatra.ServiceManager.Reports.Common.TextSources
{
    public static class BLTextSourcesExtensions
    {
        /// <summary>
        /// The texts as HTML, one source a line.
        /// </summary>
        public static string Format(this BLTextSources textSources)
        {
            return string.Join("<br>", textSources.TextSources.Select(source => WebUtility.HtmlEncode(source.ToString())));
        }
    }
}
