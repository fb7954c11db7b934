using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Sends the attribute states a three-state filter field holds; attributes not considered
    /// are left out, and null goes when none is considered.
    /// </summary>
    internal static class AttributeStatesConverter
    {
        public static TAttributeState[] PrepareAttributeStates(this IReadOnlyDictionary<object, bool?> states)
        {
            var considered = states?.Where(pair => pair.Value != null && pair.Key is BLBaseGUID)
                .Select(pair => new TAttributeState { attribute = ((BLBaseGUID)pair.Key).PrepareGuid(), enabled = pair.Value })
                .ToArray();
            return considered == null || considered.Length == 0 ? null : considered;
        }
    }
}
