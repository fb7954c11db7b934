using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    /// <summary>
    /// A server dictionary: the text of each id.
    /// </summary>
    public class GUIDDictionary : Dictionary<BLBaseGUID, string>
    {
        public GUIDDictionary()
        {
        }

        public GUIDDictionary(IDictionary<BLBaseGUID, string> values)
            : base(values)
        {
        }
    }
}
