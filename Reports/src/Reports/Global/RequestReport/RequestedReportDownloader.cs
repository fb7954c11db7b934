/*
 * Downloads stored reports by opening a URL on the report server with the system handler rather
 * than fetching them over the service call layer. Download builds a query from the session id, the
 * report ids and the current culture's separators, and opens the resulting storedreport URL.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport
{
    class RequestedReportDownloader
    {
        private readonly ServerConnect server;

        public RequestedReportDownloader( IServer server )
        {
            // Casts without a check, so any IServer that is not a ServerConnect makes the
            // constructor throw.
            this.server = ( ServerConnect )server;
        }

        public void Download( IReadOnlyList<BLBaseGUID> reportIds, bool isXls )
        {
            CultureInfo currentCulture = CultureInfo.CurrentCulture;

            IReadOnlyList<string> reportIdValues = reportIds.Select( reportId => reportId.ToLongString() ).ToList();

            Dictionary<string, string> queryValues = new Dictionary<string, string>
            {
                { "sid", server.Admin.SessionId },
                { "report_id", string.Join( ",", reportIdValues ) },
                { "delimiter", currentCulture.TextInfo.ListSeparator },
                { "decimal_separator", currentCulture.NumberFormat.NumberDecimalSeparator },
                { "file_type", isXls ? "xlsx" : "csv" }
            };

            string query = new QueryParametersBuilder( queryValues ).Build();

            // Setting Path replaces any path already in server.Url, so the request always goes to
            // storedreport on that host.
            System.UriBuilder uri = new System.UriBuilder( server.Url )
            {
                Path = "storedreport",
                Query = query
            };

            SystemHelpers.OpenUrl( uri.Uri.ToString() );
        }
    }
}
