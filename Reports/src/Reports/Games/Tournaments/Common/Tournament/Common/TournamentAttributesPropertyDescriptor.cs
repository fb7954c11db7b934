/*
 * Shows a list of tournament attributes as one line of text in a report property.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common
{
    /// <summary>
    /// Shows a tournament's attributes by their names, joined with single spaces.
    /// </summary>
    internal class TournamentAttributesPropertyDescriptor : ReportPropertyDescriptor<IReadOnlyList<TournamentAttribute>>
    {
        public TournamentAttributesPropertyDescriptor()
        {
            HasValueFormatter(FormatAttributes);
        }

        private static string FormatAttributes(IReadOnlyList<TournamentAttribute> attributes)
        {
            // Each enum value is written by its name, so [ButtonBlind, Flipout] shows as
            // "ButtonBlind Flipout", and an empty list shows as an empty string.
            return string.Join(" ", attributes);
        }
    }
}
