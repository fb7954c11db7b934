/*
 * Opens the last two reports of the Casino games folder through
 * ReportSteps.OpenServerExplorerReport and checks their rows by column name through
 * ReportCells.Cell. Slot timeouts must list the Public availability type before the Private one,
 * since the sequence comparison is ordered. The game bank adjustments must hold one row whose
 * owner type reads Game, with owner Roulette and admin name admin. The admin session is ended in
 * finally even when an assertion fails.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The last two reports of the Server Explorer's "Casino games" folder against the server stand-in.
    /// </summary>
    public class SlotTimeoutsAndGameBankTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public SlotTimeoutsAndGameBankTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Slot_timeouts_show_each_availability_type_and_game_bank_adjustments_their_bank_owner()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                ReportContext timeouts = await ReportSteps.OpenServerExplorerReport(manager, admin, "Casino games", "Slot timeouts settings");
                Assert.Equal(new[] { "Public", "Private" }, timeouts.Rows.Select(row => ReportCells.Cell(timeouts, row, "AvailabilityType").ToString()));

                ReportContext adjustments = await ReportSteps.OpenServerExplorerReport(manager, admin, "Casino games", "Game bank adjustments");
                BLBase adjustment = Assert.Single(adjustments.Rows);
                // The owner type is compared through ToString, while OnwerName and AdminName are
                // compared as the cell values themselves.
                Assert.Equal("Game", ReportCells.Cell(adjustments, adjustment, "OnwerType").ToString());
                Assert.Equal("Roulette", ReportCells.Cell(adjustments, adjustment, "OnwerName"));
                Assert.Equal("admin", ReportCells.Cell(adjustments, adjustment, "AdminName"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
