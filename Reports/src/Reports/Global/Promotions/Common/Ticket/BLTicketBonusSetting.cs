/*
 * Wraps a ticket bonus for a tournament settings entry: the constructor copies the transport into
 * editable values, and CreateTransport rebuilds a transport from them. Optional parts stay null in
 * both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket
{
    /// <summary>
    /// A ticket to the next tournament of the given tournament settings.
    /// </summary>
    internal class BLTicketBonusSetting : BLBaseBonusSetting
    {
        public BLTicketBonusSetting(TTicketBonusSetting transport)
        {
            // A missing expiration stays null here, and CreateTransport sends null back for it.
            Expiration = transport.expiration == null ? null : new BLExpiration(transport.expiration);
            LbpRate = transport.lbpRate;
            Settings = transport.settings;
            // A missing starting stack stays null rather than turning into 0.
            StartingStack = transport.startingStack?.GetDecimal();
            TicketSettingsId = transport.ticketSettingsId.GetBaseGUID();
        }

        public BLExpiration Expiration { get; set; }

        public bool LbpRate { get; set; }

        /// <summary>
        /// The tournament settings as the server described them; sent back as received.
        /// </summary>
        public TTournamentSettingsShortInfo Settings { get; set; }

        public decimal? StartingStack { get; set; }

        public BLBaseGUID TicketSettingsId { get; set; }

        public override TAbstractBonusSetting CreateTransport()
        {
            return new TTicketBonusSetting
            {
                expiration = Expiration?.CreateTransport(),
                lbpRate = LbpRate,
                settings = Settings,
                startingStack = StartingStack.HasValue ? StartingStack.PrepareDecimal() : null,
                ticketSettingsId = TicketSettingsId.PrepareGuid()
            };
        }
    }
}
