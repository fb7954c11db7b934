/*
 * Passes three load parameters in a fixed order: ParentQueryId, ParentId, then the whole filter.
 * FilterLoad must be an OpponentTournamentFilter, otherwise the cast fails.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class OpponentTournamentList : BLViewListBase
    {
        protected override object[] GetLoadParameters()
        {
            var filter = (OpponentTournamentFilter)FilterLoad;
            return new object[] { filter.ParentQueryId, filter.ParentId, filter };
        }
    }
}
