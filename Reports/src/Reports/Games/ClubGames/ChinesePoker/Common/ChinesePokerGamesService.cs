/*
 * Narrows BaseGamesService to the single meta type ChinesePoker, leaving everything else to the
 * base. Each read of GameMetaTypes creates a new array.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common
{
    /// <summary>
    /// The Chinese poker games.
    /// </summary>
    internal class ChinesePokerGamesService : BaseGamesService
    {
        public ChinesePokerGamesService(IServer server) : base(server)
        {
        }

        protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.ChinesePoker };
    }
}
