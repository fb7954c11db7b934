using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Tournament attributes a filter's attributes field does not offer, even when one of its groups holds them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    internal class ExcludeTournamentGroupSelectorAttribute : Attribute
    {
        public ExcludeTournamentGroupSelectorAttribute(params TournamentAttribute[] attributes)
        {
            Attributes = attributes;
        }

        public IReadOnlyList<TournamentAttribute> Attributes { get; }
    }
}
