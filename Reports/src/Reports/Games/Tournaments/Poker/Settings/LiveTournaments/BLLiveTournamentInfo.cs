/*
 * Wraps a live tournament's money summary and its ticket breakdown from the server as read-only
 * objects. BLLiveTournamentInfo copies the name, status, currency and buy-in, payout and revenue
 * totals from TLiveTournamentInfo. It resolves the currency code through the per-server session
 * cache. Each TTicketSummary is wrapped in a BLTicketSummary. Every value is set once in a
 * constructor and exposed through getters.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    using System.Collections.Generic;
    using ServiceManager.BizLogic;
    using ServiceManager.Reports.Common;
    using ServiceManager.ReportsBase.Selectors;
    using ServiceManager.TransportLayer;

    internal class BLLiveTournamentInfo : BLBase
    {
        private readonly string name;
        private readonly TypesSelector status;
        private readonly BLBaseGUID currency;
        private readonly string currencyCode;
        private readonly Money totalBuyIns;
        private readonly Money totalPayouts;
        private readonly Money houseRevenue;
        private readonly Money cashBuyIns;
        private readonly Money bonusBuyIns;
        private readonly Money tournamentMoneyBuyIns;
        private readonly Money ticketBuIns;
        private readonly int ticketBuyInCount;
        private readonly List<BLTicketSummary> ticketSummaries;

        protected BLLiveTournamentInfo(TLiveTournamentInfo transport, IServer server) : base(transport, server)
        {
            name = transport.name;
            status = TLConverter.GetTypesSelector("DYID_TOURNAMENT_STATUS", server, transport.status);
            currency = transport.currency.GetBaseGUID();
            // This reads the Currency property, which returns the field set on the previous line.
            // Reversing the two lines would look up a null currency.
            currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(Currency);
            // Money is converted without the pocket argument that the report row uses for
            // TotalCost.
            totalBuyIns = TLConverter.GetMoney(transport.totalBuyIns);
            totalPayouts = TLConverter.GetMoney(transport.totalPayouts);
            houseRevenue = TLConverter.GetMoney(transport.houseRevenue);
            cashBuyIns = TLConverter.GetMoney(transport.cashBuyIns);
            bonusBuyIns = TLConverter.GetMoney(transport.bonusBuyIns);
            tournamentMoneyBuyIns = TLConverter.GetMoney(transport.tournamentMoneyBuyIns);
            ticketBuIns = TLConverter.GetMoney(transport.ticketBuIns);
            ticketBuyInCount = transport.ticketBuyInCount;
            // When the transport has no summaries, the list stays null and TicketSummaries returns
            // null, not an empty collection.
            if (transport.ticketSummaries != null)
            {
                // Capacity matches the incoming array. Items are added through the TicketSummaries
                // property, which returns this same list.
                ticketSummaries = new List<BLTicketSummary>(transport.ticketSummaries.Length);
                foreach (TTicketSummary tTicketSummary in transport.ticketSummaries)
                {
                    TicketSummaries.Add(new BLTicketSummary(tTicketSummary, server));
                }
            }
        }

        public string Name
        {
            get { return name; }
        }

        public TypesSelector Status
        {
            get { return status; }
        }

        public BLBaseGUID Currency
        {
            get { return currency; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
        }

        public Money TotalBuyIns
        {
            get { return totalBuyIns; }
        }

        public Money TotalPayouts
        {
            get { return totalPayouts; }
        }

        public Money HouseRevenue
        {
            get { return houseRevenue; }
        }

        public Money CashBuyIns
        {
            get { return cashBuyIns; }
        }

        public Money BonusBuyIns
        {
            get { return bonusBuyIns; }
        }

        public Money TournamentMoneyBuyIns
        {
            get { return tournamentMoneyBuyIns; }
        }

        public Money TicketBuIns
        {
            get { return ticketBuIns; }
        }

        public int TicketBuyInCount
        {
            get { return ticketBuyInCount; }
        }

        /// <summary>
        /// The list is exposed as ICollection, so callers can still add to it.
        /// </summary>
        public ICollection<BLTicketSummary> TicketSummaries
        {
            get { return ticketSummaries; }
        }
    }

    /// <summary>
    /// Holds one ticket entry's count and converted cost, copied from the transport.
    /// </summary>
    internal class BLTicketSummary : BLBase
    {
        public BLTicketSummary(TTicketSummary transport, IServer server) : base(transport, server)
        {
            numberOfTickets = transport.numberOfTickets;
            ticketCost = TLConverter.GetMoney(transport.ticketCost);
        }

        private readonly int numberOfTickets;
        private readonly Money ticketCost;

        public int NumberOfTickets
        {
            get { return numberOfTickets; }
        }

        public Money TicketCost
        {
            get { return ticketCost; }
        }
    }
}
