/*
 * Fills a three-state selector with the player hand attribute types known to the selected server.
 * The server's constants supply the id list, and a converter turns each PlayerHandAttributeType
 * value into its server id. That id keys the inherited dictionary, with the enum's name as the
 * text shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.HandAttribute;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    internal static partial class AttributeThreeStateGroupedFilter
    {
        /// <summary>
        /// Attributes of a player's hand in a filter, each required (true), refused (false) or not
        /// considered (null); keyed by the server's attribute ids.
        /// </summary>
        [Serializable]
        internal class PlayerHandAttributesMultiSelector : ThreeStateMultiSelector
        {
            public PlayerHandAttributesMultiSelector(SelectorParameters parameters)
            {
                // A missing Constants object and a missing id list both yield null here.
                var ids = SessionDataCache.Instance[parameters.Server].Constants?.PlayerHandAttributeTypes;
                if (ids == null)
                {
                    // Without ids, the constructor returns and leaves the dictionary empty, so the
                    // selector offers no attributes.
                    return;
                }

                var converter = new PlayerHandAttributeTypeEnumConverter(ids);
                // Every value of the enum is offered, with no exclusions, unlike the poker table
                // selector.
                foreach (PlayerHandAttributeType attribute in Enum.GetValues(typeof(PlayerHandAttributeType)))
                {
                    // Each value is keyed by its server id and labelled with its enum name. For
                    // example, a value named X appears as "X" under whatever id the converter
                    // returns for it.
                    dictionary[converter.CreateId(attribute)] = attribute.ToString();
                }
            }
        }
    }
}
