/*
 * Hand query criteria for one tournament and a set of gamers. The number pattern is long? and may
 * be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerTournamentOpponentStatisticsHandsFilter : TBaseFilter
    {
        public TGuid[] gamerIds;
        public long? handOrMatchNumberPattern;
        public TGuid tournamentId;
    }
}
