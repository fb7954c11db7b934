/*
 * Extends THistoryHand with poker stakes, blinds, pot, board cards and fees. ante and
 * jackpotPayout are TDecimal here, while the other amounts are TMoney, and TPlayerPokerHandHistory
 * holds ante as TMoney.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerHand : THistoryHand
    {
        public TDecimal ante;
        public TMoney bigBlind;
        public string boardCards;
        public bool boost;
        public TMoney boot;
        public TMoney highStake;
        public TMoney houseAiCRevenue;
        public TMoney jackpotFee;
        public TDecimal jackpotPayout;
        public TMoney lowStake;
        public TMoney pot;
        public bool privateTable;
        public TMoney smallBlind;
    }
}
