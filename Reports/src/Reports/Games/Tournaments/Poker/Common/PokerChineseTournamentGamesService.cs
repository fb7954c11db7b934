using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    /// <summary>
    /// The games a poker or Chinese poker tournament can be played with.
    /// </summary>
    internal class PokerChineseTournamentGamesService : BaseTournamentGamesService
    {
        public PokerChineseTournamentGamesService(IServer server) : base(server)
        {
        }

        protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Poker, GameMetaType.ChinesePoker };
    }
}
