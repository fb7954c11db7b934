using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    /// <summary>
    /// Loads one player's opponents: the filter, then the explorer's player, in the order that
    /// getPlayerTournamentOpponentStatistics takes them.
    /// </summary>
    class PlayerTournamentOpponentStatisticsList : BLViewListBase
    {
        protected override object[] GetLoadParameters()
        {
            return new object[] { FilterLoad, ContextIdObjects.Cast<BLBaseGUID>().ToList().PrepareGUIDArray() };
        }
    }
}
