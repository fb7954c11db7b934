using System;

namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// Where the platform's documentation lies: under the server the client is logged in to.
    /// </summary>
    public class WebDocPageUrl
    {
        private const string DOCS_PATH = "docs/";

        private readonly Uri docsUri;

        public WebDocPageUrl(string serverUrl)
        {
            var baseUri = new Uri(serverUrl.EndsWith("/", StringComparison.Ordinal) ? serverUrl : serverUrl + "/");
            docsUri = new Uri(baseUri, DOCS_PATH);
        }

        /// <summary>
        /// Address of one page, e.g. http://host:8080/docs/?page=TOURNEY_BOOST_START.
        /// </summary>
        public string GetPageUrl(WebDocPage page)
        {
            return docsUri + "?page=" + Uri.EscapeDataString(page.Name);
        }
    }
}
