/*
 * Wraps a ticket bonus for one tournament: the constructor copies the transport into editable
 * values, and CreateTransport rebuilds a transport from them. Optional parts stay null in both
 * directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    /// <summary>
    /// A ticket to one given tournament.
    /// </summary>
    internal class BLSpecificTicketBonusSetting : BLBaseBonusSetting
    {
        public BLSpecificTicketBonusSetting(TSpecificTicketBonusSetting transport)
        {
            // A missing expiration stays null here, and CreateTransport sends null back for it.
            Expiration = transport.expiration == null ? null : new BLExpiration(transport.expiration);
            LbpRate = transport.lbpRate;
            // A missing starting stack stays null rather than turning into 0.
            StartingStack = transport.startingStack?.GetDecimal();
            TicketTournamentId = transport.ticketTournamentId.GetBaseGUID();
            Tournament = transport.tournament;
        }

        public BLExpiration Expiration { get; set; }

        public bool LbpRate { get; set; }

        public decimal? StartingStack { get; set; }

        public BLBaseGUID TicketTournamentId { get; set; }

        /// <summary>
        /// The tournament as the server described it; sent back as received.
        /// </summary>
        public TTournamentShortInfo Tournament { get; set; }

        public override TAbstractBonusSetting CreateTransport()
        {
            return new TSpecificTicketBonusSetting
            {
                expiration = Expiration?.CreateTransport(),
                lbpRate = LbpRate,
                startingStack = StartingStack.HasValue ? StartingStack.PrepareDecimal() : null,
                ticketTournamentId = TicketTournamentId.PrepareGuid(),
                tournament = Tournament
            };
        }
    }
}
