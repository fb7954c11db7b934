using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common
{
    /// <summary>
    /// The games a poker tournament (a windfall among them) can be played with.
    /// </summary>
    internal class PokerTournamentGamesService : BaseTournamentGamesService
    {
        public PokerTournamentGamesService(IServer server) : base(server)
        {
        }

        protected override GameMetaType[] GameMetaTypes => new[] { GameMetaType.Poker };
    }
}
