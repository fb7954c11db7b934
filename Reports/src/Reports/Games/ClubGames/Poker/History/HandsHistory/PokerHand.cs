/*
 * Poker hand row that adds stakes, ante, pot, jackpot, revenue, boost and private table values to
 * HistoryHand. The player-less constructor delegates with a null player, so the base keys the row
 * by the hand guid. The bot constructor fills only Pot, leaving the other poker properties at
 * their defaults.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class PokerHand : HistoryHand {
        public PokerHand(
            TPokerHand hand,
            TPlayerHistoryHand player,
            IServer server)
            : base(hand, player, server) {

            Boost = hand.boost;

            Stake = TLConverter.GetDecimalRange(hand.lowStake, hand.highStake);
            Ante = TLConverter.GetDecimal(hand.ante);
            Pot = TLConverter.GetMoney(hand.pot, false);
            // True only when the converted payout is above zero, so a zero or negative payout
            // reads as not paid.
            JackpotPaid = TLConverter.GetDecimal(hand.jackpotPayout) > 0;
            HouseAiCRevenue = TLConverter.GetMoneyNullable(hand.houseAiCRevenue);

            IsPrivateTable = hand.privateTable;
        }

        public PokerHand(TPokerHand transport, IServer server) : this(transport, default(TPlayerHistoryHand), server) {
        }

        /// <summary>
        /// Bot hand: only the pot is known beside the shared fields.
        /// </summary>
        public PokerHand(TBotHand hand, IServer server) : base(hand, server) {
            Pot = TLConverter.GetMoney(hand.pot, false);
        }

        public bool Boost { get; }
        public Money Pot { get; }
        public BLDecimalRange Stake { get; }
        public decimal Ante { get; }
        public bool JackpotPaid { get; }
        public Money? HouseAiCRevenue { get; }
        public bool IsPrivateTable { get; }
    }
}
