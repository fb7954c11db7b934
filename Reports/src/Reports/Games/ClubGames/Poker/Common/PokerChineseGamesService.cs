/*
 * Narrows the base games service to the Poker and ChinesePoker meta types for one server.
 * PokerChineseGamesMultiSelector reads its games from here.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    /// <summary>
    /// The club tables' games: poker and Chinese poker.
    /// </summary>
    internal class PokerChineseGamesService : BaseGamesService
    {
        public PokerChineseGamesService(IServer server) : base(server)
        {
        }

        /// <summary>
        /// A new array on each read, holding both meta types, so callers cannot alter it for later
        /// reads.
        /// </summary>
        protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Poker, GameMetaType.ChinesePoker };
    }
}
