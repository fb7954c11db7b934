/*
 * Gathers in one object what a report needs for one server: its feature list, its cached session
 * data, its dictionaries and a documentation URL helper. All of these are fetched once in the
 * constructor. SessionDataCache must already hold data for the server, or its indexer throws.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal class SessionContext
    {
        public SessionContext(IServer server)
        {
            Features = FeatureManager.Instance.GetServerFeatures(server).Cast<FeatureKeys>().ToList();
            SessionData = SessionDataCache.Instance[server];
            Dictionaries = AllDictionaries.Instance.GetDictionaries(server);
            WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        public IReadOnlyList<FeatureKeys> Features { get; }

        public BLSessionData SessionData { get; }

        public ServerDictionaries Dictionaries { get; }

        /// <summary>
        /// Read through SessionData on each access rather than stored separately.
        /// </summary>
        public BLConstants Constants => SessionData.Constants;

        /// <summary>
        /// This is the provider that SessionDataCache stored in the server's session data.
        /// </summary>
        public System.IFormatProvider ServerFormatProvider => SessionData.ServerFormatProvider;

        public WebDocPageUrl WebDocPageUrl { get; }
    }
}
