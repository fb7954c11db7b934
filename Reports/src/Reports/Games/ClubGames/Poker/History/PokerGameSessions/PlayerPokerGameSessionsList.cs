using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions
{
  /// <summary>
  /// Loads one player's poker sessions (at tables or in boost pools): the filter, then the
  /// explorer's player, in the order that getPlayerPokerTableHistory and getPlayerBoostPoolsHistory
  /// take them.
  /// </summary>
  class PlayerPokerGameSessionsList : BLViewListBase
  {
    protected override object[] GetLoadParameters()
    {
      return new object[] { FilterLoad, ContextIdObjects.Cast<BLBaseGUID>().ToList().PrepareGUIDArray() };
    }
  }
}
