using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    /// <summary>
    /// The games chosen in a poker tournament history filter, grouped by category; the filter
    /// sends the names of those played from its wallets.
    /// </summary>
    [Serializable]
    internal abstract class BaseGamesMultiSelector : GamesMultiSelector
    {
        protected BaseGamesMultiSelector()
        {
        }

        protected BaseGamesMultiSelector(BaseGamesService gamesService, IServer server)
            : base(gamesService, server)
        {
        }
    }
}
