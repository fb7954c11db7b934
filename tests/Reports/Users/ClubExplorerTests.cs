/*
 * Logs in as the administrator and opens the Player Explorer for one player. It finds the
 * audit-log row whose initiator link reads "Night Owls" and follows that link. It then waits for a
 * Club Explorer rooted at the clan to appear. The link opens the explorer asynchronously through
 * ControllersManager.Instance rather than the local manager, so the test polls that shared
 * instance's explorer list. Logout runs in finally, so the session ends even when an assertion
 * fails.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The Club Explorer as a clan link opens it, against the server stand-in.
    /// </summary>
    public class ClubExplorerTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ClubExplorerTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Clan_initiator_link_of_a_player_s_audit_log_opens_the_club_explorer_with_the_clan()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext player = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin,
                    new BLGUID(new BLBaseGUID(0L, 77L), admin));
                ReportContext log = await manager.OpenReport(player.Tree.Single(n => n.Title == "Audit log").Report, player);
                // Single throws unless exactly one row's initiator cell reads "Night Owls", so a
                // second cell with that text also fails the test.
                var link = (LinkValue)log.Rows.Select(row => ReportCells.Cell(log, row, "PlayerInitiatorLink")).Single(cell => cell.ToString() == "Night Owls");
                Assert.True(link.ShowButton);

                Assert.True(log.OpenLink(link));
                ExplorerContext club = null;
                // Polls up to 100 times, 50 ms apart, for about five seconds in all, and stops
                // early once a Club Explorer has a root object; an explorer found before its root
                // is set keeps the loop going.
                for (int i = 0; i < 100 && club?.RootObject == null; i++)
                {
                    await Task.Delay(50);
                    club = ControllersManager.Instance.Explorers.LastOrDefault(explorer => explorer.Descriptor.Id == "ClubExplorer");
                }
                Assert.Equal("Club Explorer", club?.Descriptor.Name);
                Assert.Equal(new BLBaseGUID("00000000000000000000000000f26007"), club.RootObject.Guid);
                // The Clan report opened with the explorer is taken as the last registered
                // controller with that title.
                ReportContext clan = ControllersManager.Instance.Controllers.Last(report => report.Descriptor.Title == "Clan");
                Assert.Equal("F26007", ReportCells.Cell(clan, club.RootObject, "ClanId"));
                ControllersManager.Instance.CloseExplorer(club);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
