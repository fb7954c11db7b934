/*
 * Tournament games service that limits the base service's game types to Chinese poker.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Common
{
    /// <summary>
    /// BaseTournamentGamesService that provides Chinese poker games
    /// </summary>
    internal class ChinesePokerTournamentGamesService : BaseTournamentGamesService
    {
        public ChinesePokerTournamentGamesService(IServer server) : base(server)
        {
        }

        /// <summary>
        /// A new one-element array is built on each access.
        /// </summary>
        protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.ChinesePoker };
    }
}
