/*
 * Fills a three-state selector with the poker table attributes known to the selected server, minus
 * any that the field's ExcludePokerTableGroupSelectorAttribute names. Server ids come from the
 * session constants and are keyed by converter id, with enum names as the text shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    internal static partial class AttributeThreeStateGroupedFilter
    {
        /// <summary>
        /// Poker table attributes of a filter, each required (true), refused (false) or not
        /// considered (null); keyed by the server's attribute ids.
        /// </summary>
        [Serializable]
        internal class PokerTableGroupAttributesMultiSelector : ThreeStateMultiSelector
        {
            public PokerTableGroupAttributesMultiSelector(SelectorParameters parameters)
            {
                // Null when either Constants or its PokerTableAttributes is missing.
                var ids = SessionDataCache.Instance[parameters.Server].Constants?.PokerTableAttributes;
                if (ids == null)
                {
                    // Without ids, the selector is left empty.
                    return;
                }

                // When the field has no exclusion attribute, the cast gives null and an empty
                // array is used, so nothing is removed.
                var excluded = (parameters.Attribute as ExcludePokerTableGroupSelectorAttribute)?.Attributes ?? new PokerTableAttribute[0];
                var converter = new PokerTableAttributeEnumConverter(ids);
                // Except removes the excluded values and yields each remaining value once. If the
                // attribute names two values, every other enum value is offered.
                foreach (PokerTableAttribute attribute in Enum.GetValues(typeof(PokerTableAttribute)).Cast<PokerTableAttribute>().Except(excluded))
                {
                    dictionary[converter.CreateId(attribute)] = attribute.ToString();
                }
            }
        }
    }
}
