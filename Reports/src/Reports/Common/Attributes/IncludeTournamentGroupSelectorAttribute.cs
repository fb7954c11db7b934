using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Tournament attributes a filter's attributes field offers besides those of its groups.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    internal class IncludeTournamentGroupSelectorAttribute : Attribute
    {
        public IncludeTournamentGroupSelectorAttribute(params TournamentAttribute[] attributes)
        {
            Attributes = attributes;
        }

        public IReadOnlyList<TournamentAttribute> Attributes { get; }
    }
}
