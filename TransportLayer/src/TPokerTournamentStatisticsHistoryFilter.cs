/*
 * Criteria for tournament history rows. It is built directly on TBaseFilter, so it declares its
 * own faces, login, nickname, game, seat, tag and attribute fields rather than inheriting them.
 * buyInCost is a TDecimalRange, while the history row holds buyInCost as TMoney.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsHistoryFilter : TBaseFilter
    {
        public TDecimalRange buyInCost;
        public string[] faces;
        public TDateRange finishDate;
        public string[] gameNames;
        public TAttributeState[] handAttributes;
        public string nickname;
        public TGuid nicknameFilterGuid;
        public string playerLogin;
        public TGuid playerLoginFilterGuid;
        public TGuid[] players;
        public TIntRange seats;
        public TDateRange startDate;
        public string[] tags;
        public TAttributeState[] tournamentAttributes;
        public TGuid[] tournamentTypes;
    }
}
