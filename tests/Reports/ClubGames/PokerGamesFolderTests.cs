using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The Server Explorer's "Poker games" folder as the main window shows it to the admin of the
    /// server stand-in, and the poker actions on the server itself.
    /// </summary>
    public class PokerGamesFolderTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PokerGamesFolderTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Poker_games_folder_shows_the_poker_settings_and_reports_and_the_server_offers_the_poker_tree_actions()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor serverExplorer = ExplorerRegistry.Instance.GetExplorer(MainViewModel.SERVER_EXPLORER_ID);
            ExplorerTreeNode poker = ExplorerTreeNode.Build(serverExplorer, admin).Single(node => node.Title == "Poker games");

            Assert.Equal(new[] { "Settings", "Tables history", "Game sessions", "Boost pools history", "Tournaments history", "Sit'n'go history", "Windfall history",
                "Game statistics", "Tournament statistics", "Tournament opponents", "Suspicious sessions", "Contests" }, poker.Children.Select(node => node.Title));
            Assert.Equal(new[] { "Table groups", "Boost pools", "Tournaments", "Sit'n'go", "Blind structures", "Live tournaments", "Timeouts", "Simultaneous play limits", "Quick seats" },
                poker.Children[0].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Hands history" }, poker.Children[1].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Boost pool sessions", "Boost pool hands" }, poker.Children[3].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Tournament statistics history" }, poker.Children[8].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Contest ranks" }, poker.Children[11].Children.Select(node => node.Title));
            IEnumerable<string> serverActions = serverExplorer.ActionTree.OfType<IAction>().Select(action => action.GetCaption());
            Assert.Contains("Manage simultaneous play", serverActions);
            Assert.Contains("Create live tournament", serverActions);
        }
    }
}
