/*
 * Turns a transport-layer group into a name plus column values keyed by identifier, fixed once at
 * construction.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public class BLIdentifiableValuesGroup
    {
        public string Name { get; }
        public IReadOnlyDictionary<BLBaseGUID, string> Values { get; }

        public BLIdentifiableValuesGroup(TIdentifiableValuesGroup group)
        {
            this.Name = group.name;
            // ToDictionary throws if two columns give keys that compare equal.
            this.Values = group.columns.ToDictionary(value => new BLBaseGUID(value.guid), value => value.value);
        }
    }
}
