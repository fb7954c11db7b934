/*
 * Narrows the base games service to the Poker meta type for one server.
 * PokerBoostGamesMultiSelector reads its games from here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// The games boost pools are played with: poker.
    /// </summary>
    internal class PokerBoostGamesService : BaseGamesService
    {
        public PokerBoostGamesService(IServer server) : base(server)
        {
        }

        /// <summary>
        /// A new array is built on each read, so no caller can change the list other reads get.
        /// </summary>
        protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Poker };
    }
}
