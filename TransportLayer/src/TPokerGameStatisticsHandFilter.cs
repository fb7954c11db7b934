/*
 * Hand-level filter built on TPlayerPokerGameStatisticsFilter. It declares the same five name and
 * login fields as TPokerGameStatisticsFilter instead of inheriting them, and adds captcha result,
 * player position and table name criteria.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameStatisticsHandFilter : TPlayerPokerGameStatisticsFilter
    {
        public TGuid[] captchaResults;
        public string[] faces;
        public string nickname;
        public TGuid nicknameFilterGuid;
        public string playerLogin;
        public TGuid playerLoginFilterGuid;
        public TGuid[] playerPositions;
        public string tableName;
    }
}
