/*
 * Query criteria for subgame player rows. activity is bool?, so it can be true, false or null. The
 * other criteria are TDateRange and TIntRange values.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJokerslotSubgamePlayerFilter : TBaseFilter
    {
        public bool? activity;
        public TGuid[] playerGuids;
        public TDateRange publicationDatePeriod;
        public TIntRange roundsRange;
        public TIntRange sessionsRange;
    }
}
