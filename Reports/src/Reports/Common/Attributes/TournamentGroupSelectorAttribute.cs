using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Marks a filter's tournament attributes field with the attribute groups it offers.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    internal class TournamentGroupSelectorAttribute : Attribute
    {
        public TournamentGroupSelectorAttribute(params TournamentAttributeGroup[] groups)
        {
            Groups = groups;
        }

        public IReadOnlyList<TournamentAttributeGroup> Groups { get; }
    }
}
