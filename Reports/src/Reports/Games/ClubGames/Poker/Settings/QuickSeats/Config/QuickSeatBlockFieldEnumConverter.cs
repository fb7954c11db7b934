/*
 * Fills the base GuidEnumConverter's one table, from which it maps block fields to ids and back.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    /// <summary>
    /// Maps the fields of a quick seat block to the ids of the server's constants, both ways.
    /// </summary>
    internal class QuickSeatBlockFieldEnumConverter : GuidEnumConverter<QuickSeatBlockField>
    {
        /// <summary>
        /// Each id is read from the given ids object once, at construction, so a converter reflects
        /// only the constants it was built with. A field not in this table has no id.
        /// </summary>
        public QuickSeatBlockFieldEnumConverter(QuickSeatBlockFieldIds ids)
            : base(new Dictionary<QuickSeatBlockField, BLBaseGUID>
            {
                [QuickSeatBlockField.Banner] = ids.Banner,
                [QuickSeatBlockField.Description] = ids.Description,
                [QuickSeatBlockField.Game] = ids.Game,
                [QuickSeatBlockField.Header] = ids.Header,
                [QuickSeatBlockField.NumberOfGames] = ids.NumberOfGames,
                [QuickSeatBlockField.Seats] = ids.Seats,
                [QuickSeatBlockField.Stakes] = ids.Stakes,
                [QuickSeatBlockField.TournamentBuyInCost] = ids.TournamentBuyInCost,
            })
        {
        }
    }
}
