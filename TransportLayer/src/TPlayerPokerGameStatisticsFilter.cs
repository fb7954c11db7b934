/*
 * Range criteria for per-player poker game statistics. It holds a TDecimalRange or TIntRange for
 * statistics named like those in TPokerGameStatistics, plus date, game name, tag, player and
 * attribute lists. Not every name matches the statistics fields: cbet here pairs with cbetFlop
 * there, and threeBetPf with threeBetPF, so any mapping between the two must list them by hand.
 * TPokerGameStatisticsFilter, TPokerGameStatisticsHandFilter and
 * TPokerTableStatisticsByPositionFilter all build on it.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPokerGameStatisticsFilter : TBaseFilter
    {
        public TDecimalRange attSteal;
        public TDecimalRange bb100;
        public TDecimalRange bbFoldSteal;
        public TDecimalRange btnFold3Bet;
        public TDecimalRange call3Bet;
        public TDecimalRange callPostF;
        public TDecimalRange cbet;
        public TDateRange date;
        public TDecimalRange fold3Bet;
        public TDecimalRange fold4Bet;
        public TDecimalRange fold5Bet;
        public TDecimalRange foldPfAfterR;
        public TDecimalRange foldPostF;
        public TDecimalRange foldSteal;
        public string[] gameNames;
        public TAttributeState[] handAttributes;
        public TIntRange hands;
        public TDecimalRange highStake;
        public TDecimalRange net;
        public TDecimalRange pfr;
        public TGuid[] players;
        public TDecimalRange raiseFCBet;
        public TDecimalRange raisePostF;
        public TDecimalRange sbFoldSteal;
        public TIntRange seats;
        public TDecimalRange stealFromBtn;
        public TDecimalRange stealFromCO;
        public TAttributeState[] tableAttributes;
        public string[] tags;
        public TDecimalRange threeBetPf;
        public TDecimalRange totalAF;
        public TDecimalRange vpip;
        public TDecimalRange wentToSd;
        public TDecimalRange wonAtSd;
    }
}
