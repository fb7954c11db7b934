/*
 * Adds faces, plus nickname and login criteria each with its own TGuid field, to the per-player
 * tournament statistics filter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsFilter : TPlayerPokerTournamentStatisticsFilter
    {
        public string[] faces;
        public string nickname;
        public TGuid nicknameFilterGuid;
        public string playerLogin;
        public TGuid playerLoginFilterGuid;
    }
}
