using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    /// <summary>
    /// Texts of server dictionary ids.
    /// </summary>
    public static class DictionaryUtils
    {
        /// <summary>
        /// The texts of the ids in the dictionary, one a line; null for no list.
        /// </summary>
        public static string GetMultiLineString(string dictionaryId, IServer server, TGuid[] ids)
        {
            return ids?.Select(id => TLConverter.GetDictionaryValueByKey(dictionaryId, id, server)).GetMultiLineString();
        }

        /// <summary>
        /// The texts of the ids in the dictionary, joined by ", "; null for no list.
        /// </summary>
        public static string GetCommaSeparatedString(string dictionaryId, IServer server, TGuid[] ids)
        {
            return ids?.Select(id => TLConverter.GetDictionaryValueByKey(dictionaryId, id, server)).GetCommaSeparatedString();
        }
    }
}
