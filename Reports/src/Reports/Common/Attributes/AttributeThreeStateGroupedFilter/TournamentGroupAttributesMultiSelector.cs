using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes
{
    internal static partial class AttributeThreeStateGroupedFilter
    {
        /// <summary>
        /// Poker tournament attributes of a filter, each required (true), refused (false) or not
        /// considered (null); keyed by the server's attribute ids. The attributes that the field's
        /// ExcludeTournamentGroupSelector names are not offered.
        /// </summary>
        [Serializable]
        internal class TournamentGroupAttributesMultiSelector : ThreeStateMultiSelector
        {
            public TournamentGroupAttributesMultiSelector(SelectorParameters parameters)
            {
                var ids = SessionDataCache.Instance[parameters.Server].Constants?.TournamentAttributeIds;
                if (ids == null)
                {
                    return;
                }

                var excluded = parameters.Attributes.OfType<ExcludeTournamentGroupSelectorAttribute>().SelectMany(attribute => attribute.Attributes);
                var converter = new TournamentAttributeEnumConverter(ids);
                foreach (TournamentAttribute attribute in Enum.GetValues(typeof(TournamentAttribute)).Cast<TournamentAttribute>().Except(excluded))
                {
                    dictionary[converter.CreateId(attribute)] = attribute.ToString();
                }
            }
        }
    }
}
