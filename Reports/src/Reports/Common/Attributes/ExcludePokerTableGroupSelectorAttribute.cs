/*
 * Marks a field or property so that the poker table attribute selector leaves out the listed
 * PokerTableAttribute values.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    /// <summary>
    /// Poker table attributes a filter's attributes field does not offer.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    internal class ExcludePokerTableGroupSelectorAttribute : Attribute
    {
        /// <summary>
        /// With no arguments, params gives an empty array, so nothing is excluded. An explicitly
        /// passed array is stored without copying.
        /// </summary>
        public ExcludePokerTableGroupSelectorAttribute(params PokerTableAttribute[] attributes)
        {
            Attributes = attributes;
        }

        public IReadOnlyList<PokerTableAttribute> Attributes { get; }
    }
}
