using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Maps the values of an enum to the ids that the server uses for them (from its constants),
    /// both ways.
    /// </summary>
    public class GuidEnumConverter<TEnum>
    {
        private readonly IReadOnlyDictionary<TEnum, BLBaseGUID> ids;
        private readonly Dictionary<BLBaseGUID, TEnum> values;

        public GuidEnumConverter(IReadOnlyDictionary<TEnum, BLBaseGUID> ids)
        {
            this.ids = ids;
            values = ids.ToDictionary(pair => pair.Value, pair => pair.Key);
        }

        /// <summary>
        /// The enum value of the id; an id that the enum does not know is an error.
        /// </summary>
        public TEnum CreateEnum(BLBaseGUID id)
        {
            if (id == null || !values.TryGetValue(id, out TEnum value))
            {
                throw new TorsatraException("Unknown " + typeof(TEnum).Name + " id: " + id);
            }
            return value;
        }

        public TEnum CreateEnum(TGuid id)
        {
            return CreateEnum(TLConverterBase.GetBaseGUID(id));
        }

        public IReadOnlyList<TEnum> CreateEnumList(IEnumerable<BLBaseGUID> ids)
        {
            return ids.Select(CreateEnum).ToList();
        }

        public BLBaseGUID CreateId(TEnum value)
        {
            return ids[value];
        }

        public IReadOnlyList<BLBaseGUID> CreateIdsList(IEnumerable<TEnum> values)
        {
            return values.Select(CreateId).ToList();
        }

        /// <summary>
        /// The entries of a server dictionary keyed by the enum instead of the ids; entries whose
        /// id the enum does not know are left out.
        /// </summary>
        public IReadOnlyDictionary<TEnum, TValue> ConvertDictionary<TValue>(IEnumerable<KeyValuePair<BLBaseGUID, TValue>> dictionary)
        {
            var result = new Dictionary<TEnum, TValue>();
            foreach (KeyValuePair<BLBaseGUID, TValue> pair in dictionary)
            {
                if (values.TryGetValue(pair.Key, out TEnum value))
                {
                    result[value] = pair.Value;
                }
            }
            return result;
        }
    }
}
