using System;
using System.Globalization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// What the server sends for a session (getSessionData): its code tables and the formats of
    /// its amounts.
    /// </summary>
    public class BLSessionData
    {
        public BLSessionData(TSessionData sessionData, IServer server)
        {
            Constants = new BLConstants(sessionData?.constants);
            Dictionaries = new ServerDictionariesContainer(sessionData?.dictionaries ?? new TServerDictionaryRecord[0]);
            FaceConfig = new BLFacesConfig(sessionData?.faces ?? new TFace[0], sessionData?.options?.defaultFaceName);
        }

        /// <summary>
        /// The server's faces, grouped by domain.
        /// </summary>
        public BLFacesConfig FaceConfig { get; }

        /// <summary>
        /// The server's dictionaries as it sent them.
        /// </summary>
        public ServerDictionariesContainer Dictionaries { get; }

        public BLConstants Constants { get; }

        /// <summary>
        /// Formats amounts and dates for display; the current culture's.
        /// </summary>
        public IFormatProvider ServerFormatProvider { get; } = CultureInfo.CurrentCulture;
    }
}
