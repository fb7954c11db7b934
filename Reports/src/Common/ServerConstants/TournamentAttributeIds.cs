/*
 * Copies seven poker tournament attribute ids from the transport into read-only properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the poker tournament attributes.
    /// </summary>
    public class TournamentAttributeIds
    {
        public TournamentAttributeIds(TTournamentAttributes transport)
        {
            // Each property takes the upper-case transport field with the same words, for example
            // ALL_IN_OR_FOLD to AllInOrFold. AllInOrFold and AllInTournament are two distinct
            // fields.
            AllInOrFold = new BLBaseGUID(0L, transport.ALL_IN_OR_FOLD);
            AllInTournament = new BLBaseGUID(0L, transport.ALL_IN_TOURNAMENT);
            ButtonBlind = new BLBaseGUID(0L, transport.BUTTON_BLIND);
            DealMaking = new BLBaseGUID(0L, transport.DEAL_MAKING);
            Flipout = new BLBaseGUID(0L, transport.FLIPOUT);
            // Seats10Max reads SEATS_10_MAX, and the digits stay in the name.
            Seats10Max = new BLBaseGUID(0L, transport.SEATS_10_MAX);
            TournamentJackpot = new BLBaseGUID(0L, transport.TOURNAMENT_JACKPOT);
        }

        public BLBaseGUID AllInOrFold { get; }
        public BLBaseGUID AllInTournament { get; }
        public BLBaseGUID ButtonBlind { get; }
        public BLBaseGUID DealMaking { get; }
        public BLBaseGUID Flipout { get; }
        public BLBaseGUID Seats10Max { get; }
        public BLBaseGUID TournamentJackpot { get; }
    }
}
