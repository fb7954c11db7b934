using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Marks a filter's poker table attributes field with the attribute groups it offers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    internal class PokerTableGroupSelectorAttribute : Attribute
    {
        public PokerTableGroupSelectorAttribute(params PokerTableAttributeGroup[] groups)
        {
            Groups = groups;
        }

        public IReadOnlyList<PokerTableAttributeGroup> Groups { get; }
    }
}
