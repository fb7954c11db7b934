/*
 * Opens explorer windows through the shared ExplorerRegistry: a player through the player's
 * explorer link, and a tournament through an explorer name picked from its kind. Tournament ids
 * arrive without a server, so an instance holds the server to pair them with. The player path is
 * static because the link carries its own id.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Opens the explorer of an object shown in a window: a player's, or a tournament's by its
    /// kind.
    /// </summary>
    internal class OpenExplorerService
    {
        private readonly IServer server;

        public OpenExplorerService(IServer server)
        {
            this.server = server;
        }

        public static void ExploreGamer(BLGamer gamer)
        {
            var link = new GamerExplorerLink(gamer);
            // Nothing opens when the link says it should not be shown.
            if (link.Showlink)
            {
                ExplorerRegistry.Instance.OpenExplorer(link.Explorer, link.Guid);
            }
        }

        public void ExploreTournament(BLBaseGUID tournamentId, TourneyTypes tournamentType)
        {
            // Sit-and-go and windfall tournaments have their own explorers; every other
            // TourneyTypes value falls through to TournamentExplorer.
            string explorer = tournamentType == TourneyTypes.SitAndGo ? "SitNGoExplorer"
                : tournamentType == TourneyTypes.Windfall ? "PokerWindfallExplorer"
                : "TournamentExplorer";
            ExplorerRegistry.Instance.OpenExplorer(explorer, new BLGUID(tournamentId, server));
        }
    }
}
