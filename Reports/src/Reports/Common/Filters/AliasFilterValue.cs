using System;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// The value of an alias filter: whether the alias must be set (null: either), and the mask
    /// that it must match (null: any).
    /// </summary>
    [Serializable]
    internal class AliasFilterValue
    {
        public bool? AliasIsSet { get; set; }

        public string AliasMask { get; set; }

        public TAliasFilterValue CreateTransport()
        {
            return new TAliasFilterValue
            {
                aliasIsSet = AliasIsSet,
                aliasMask = string.IsNullOrEmpty(AliasMask) ? null : AliasMask
            };
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(AliasMask))
                return AliasMask;
            return AliasIsSet == null ? "" : AliasIsSet.Value ? "With alias" : "Without alias";
        }
    }
}
