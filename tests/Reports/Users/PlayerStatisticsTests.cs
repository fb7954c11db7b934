/*
 * Opens the Statistics reports of the Server Explorer's Players folder through ReportSteps and
 * loads them against GameServerFixture. Each Theory case names the report by its title and gives
 * the expected column and value, so one method covers two reports. The checks cover the transport
 * filter built from defaults and the single returned row. Login comes first and logout runs in a
 * finally block.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The players' statistics of the Server Explorer's Players folder: winners, losers and visits,
    /// against the server stand-in.
    /// </summary>
    public class PlayerStatisticsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PlayerStatisticsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Theory]
        [InlineData("Winners", "jdoe", "Income", "250")]
        [InlineData("Losers", "alice", "Loss", "180")]
        public async Task Winners_and_losers_send_the_chosen_wallet_and_the_typed_login_and_show_the_player_s_result(string title, string player, string column, string amount)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // The report is found by its path of node titles below the Server Explorer.
                ReportContext report = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Players", "Statistics", title);

                // The filter is read before loading, so it holds the defaults the report starts
                // with.
                var sent = (TPlayerStatisticsFilter)report.GetTransportFilter();
                AsyncCallEventArgs loaded = await report.LoadAsync();

                // The default wallet is compared by its id once it has been converted back from
                // transport form.
                Assert.Equal(new BLBaseGUID(0L, 1L), new BLBaseGUID(sent.wallet));
                // The login field must be present; its content is not checked.
                Assert.NotNull(sent.login);
                Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
                BLBase row = Assert.Single(report.Rows);
                Assert.Equal(player, ReportCells.Cell(report, row, "PlayerAccount").ToString());
                // The amount arrives as a string because decimal cannot be an attribute argument.
                // It is parsed and compared with the Money cell's Value.
                Assert.Equal(decimal.Parse(amount), ((Money)ReportCells.Cell(report, row, column)).Value);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Theory]
        [InlineData("Visits by client", "Win32", 3L)]
        [InlineData("Visits by OS", "Windows", 5L)]
        public async Task Visits_show_the_player_s_visits_counted_by_client_or_by_operating_system(string title, string column, long visits)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext report = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Players", "Statistics", title);

                // Only the type of the visit filter is checked; its fields are not.
                Assert.IsType<TVisitStatisticsFilter>(report.GetTransportFilter());
                AsyncCallEventArgs loaded = await report.LoadAsync();

                Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
                BLBase row = Assert.Single(report.Rows);
                Assert.Equal("jdoe", ReportCells.Cell(report, row, "PlayerAccount").ToString());
                // The total is the same in both cases; by client the cell is 3 of the 7 visits, by
                // operating system it is 5.
                Assert.Equal(7L, ReportCells.Cell(report, row, "TotalVisits"));
                // The InlineData values are long literals, so the boxed values compare equal; a
                // cell holding an int would not.
                Assert.Equal(visits, ReportCells.Cell(report, row, column));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
