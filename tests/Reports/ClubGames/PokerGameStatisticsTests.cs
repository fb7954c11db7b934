/*
 * Sets two statistic ranges on the report's filter by reflection and converts that filter into
 * what is sent to the server. It checks that only the ranges that were set are filled in, while
 * the filter's default games and date are present. The transport filter is read before loading, so
 * those checks do not depend on the server's answer. The report is then loaded and Ann's single
 * row is checked.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The poker game statistics report (one row per player and stake) through the report
    /// framework, against the server stand-in (its data file holds Ann's 120 hands of hold'em).
    /// </summary>
    public class PokerGameStatisticsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PokerGameStatisticsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Report_sends_the_statistic_ranges_the_user_set_and_shows_the_players_rows()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new PokerGameStatisticsDescriptor(), server);
            // CurrentFilter is used untyped here, so its range properties are set through
            // reflection.
            object filter = report.CurrentFilter;
            // A null bound leaves that side open: Vpip runs from 20 up and Net up to 0.
            filter.GetType().GetProperty("Vpip").SetValue(filter, new BLDecimalRange(20m, null));
            filter.GetType().GetProperty("Net").SetValue(filter, new BLDecimalRange(null, 0m));

            // Example: the ranges above are sent as vpip.low "20" and net.high "0" in decimal
            // strings, while Pfr, never set, is sent as null.
            var sent = (TPokerGameStatisticsFilter)report.GetTransportFilter();
            Assert.Equal("20", sent.vpip.low.value);
            Assert.Equal("0", sent.net.high.value);
            Assert.Null(sent.pfr);
            // The game names and the date are never set here; they come from the filter as the
            // report created it.
            Assert.Contains("Texas Hold'em", sent.gameNames);
            Assert.NotNull(sent.date);
            var handAttributes = (Com.Torsatra.ServiceManager.BaseUI.ThreeState.IThreeStateMultiSelector)filter.GetType().GetProperty("HandAttributes").GetValue(filter);
            // The names are sorted so the check does not depend on the selector's own order.
            Assert.Equal(new[] { "Fe", "Fr", "Fsh", "NewPlayer", "Pbl" }, handAttributes.Dictionary.Values.OrderBy(name => name));

            Assert.True((await report.LoadAsync()).IsLoaded);
            BLBase row = Assert.Single(report.Rows);
            Assert.Equal("Ann", Cell(report, row, "PlayerNickname"));
            Assert.Equal("Texas Hold'em", Cell(report, row, "Game"));
            // The cells hold decimals, so the expected values are written as decimal literals.
            Assert.Equal(-14.5m, Cell(report, row, "Bb100"));
            Assert.Equal(24m, Cell(report, row, "Vpip"));
        }
    }
}
