using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// How a player may register in a tournament run, as the server answers
    /// getPokerTournamentRegistrationInfo (PokerTournamentRepository): the routes allowed, what the
    /// balance and tournament money routes cost, and the starting stack.
    /// </summary>
    internal class BLPokerTournamentRegistrationInfo
    {
        protected BLPokerTournamentRegistrationInfo(TPokerTournamentRegistrationInfo transport, IServer server)
        {
            TournamentCaption = transport.tournamentCaption;
            CanUseBalanceRegistration = transport.canUseBalanceRegistration;
            CanUseTournamentMoneyRegistration = transport.canUseTournamentMoneyRegistration;
            CanUseTournamentTicketRegistration = transport.canUseTournamentTicketRegistration;
            BalanceBuyIn = TLConverter.GetMoney(transport.balanceBuyIn);
            TournamentMoneyBuyIn = TLConverter.GetMoney(transport.tournamentMoneyBuyIn);
            StartingStack = transport.startingStack == null ? (decimal?)null : TLConverter.GetDecimal(transport.startingStack);
        }

        public string TournamentCaption { get; }

        public bool CanUseBalanceRegistration { get; }

        public bool CanUseTournamentMoneyRegistration { get; }

        public bool CanUseTournamentTicketRegistration { get; }

        public Money BalanceBuyIn { get; }

        public Money TournamentMoneyBuyIn { get; }

        public decimal? StartingStack { get; }
    }
}
