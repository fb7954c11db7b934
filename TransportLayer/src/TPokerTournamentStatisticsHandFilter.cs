/*
 * Adds captcha result and player position lists to TPokerTournamentStatisticsFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTournamentStatisticsHandFilter : TPokerTournamentStatisticsFilter
    {
        public TGuid[] captchaResults;
        public TGuid[] playerPositions;
    }
}
