/*
 * Subgame query criteria built on TWalletsFilter, so it carries every inherited wallet criterion
 * plus these. activity is bool? and may be null.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TJokerslotSubgamesFilter : TWalletsFilter
    {
        public bool? activity;
        public TDateRange creationDatePeriod;
        public TDateRange publicationDatePeriod;
        public TIntRange roundsRange;
        public TIntRange sessionsRange;
    }
}
