/*
 * Extends the per-player game statistics filter with faces, plus nickname and login text, each
 * paired with its own TGuid field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameStatisticsFilter : TPlayerPokerGameStatisticsFilter
    {
        public string[] faces;
        public string nickname;
        public TGuid nicknameFilterGuid;
        public string playerLogin;
        public TGuid playerLoginFilterGuid;
    }
}
