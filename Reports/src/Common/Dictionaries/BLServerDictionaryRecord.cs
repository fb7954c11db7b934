using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.Dictionaries
{
    /// <summary>
    /// One value of a server dictionary, known by a GUID or by a string id.
    /// </summary>
    public class BLServerDictionaryRecord
    {
        public BLServerDictionaryRecord(TServerDictionaryRecord record)
        {
            Id = TLConverterBase.GetBaseGUID(record.guid);
            StringID = record.stringId;
            Dictionary = record.dictionary;
            Name = record.name;
            HiddenByFeatures = record.hiddenByFeatures;
        }

        public BLBaseGUID Id { get; }

        public string StringID { get; }

        public string Dictionary { get; }

        public string Name { get; }

        /// <summary>
        /// Whether the value belongs to a feature that is off on the server.
        /// </summary>
        public bool HiddenByFeatures { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
