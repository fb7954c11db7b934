/*
 * Logs in as the admin to the fixture's game server and loads the suspicious-sessions descriptor
 * into a ReportGridContext. It then checks the single row it gets in three ways: plain cells
 * through the shared Cell helper, formatted text and colours through the columns' own formatters,
 * and the descriptor's one action once that row is selected.
 */
using System;
using System.Drawing;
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
    /// The suspicious poker sessions report through the report framework, against the server
    /// stand-in (its data file holds one session of Ann's, lost to Bo and two others).
    /// </summary>
    public class SuspiciousSessionsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public SuspiciousSessionsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Report_shows_hero_and_winners_with_flagged_percents_and_opens_the_hands()
        {
            // Each test logs in on its own, so no session is carried over from another test of
            // this class.
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new SuspiciousPokerGameSessionsDescriptor(), server);
            // Rows and Columns are only read after LoadAsync completes, and the IsLoaded check
            // makes a failed load fail here rather than later at Single.
            Assert.True((await report.LoadAsync()).IsLoaded);

            BLBase row = Assert.Single(report.Rows);
            // The lookup is by property name, and Single throws if the name is missing or
            // repeated, so a renamed column fails loudly.
            Func<string, ReportProperty> column = name => report.Columns.Single(property => property.Name == name);
            Assert.Equal("Texas Hold'em", Cell(report, row, "Game"));
            // This column is read through its display formatter, because the expected text is the
            // formatted value rather than the raw cell.
            Assert.Equal("DP Anon", column("TableAttributes").GetDisplayValue(row));
            Assert.Equal("Ann", Cell(report, row, "HeroNickname").ToString());
            // The cell is turned into UTC before the comparison, so the expected value is written
            // in UTC.
            Assert.Equal(new DateTime(2025, 3, 1, 10, 0, 0), ((DateTime)Cell(report, row, "HeroRegistrationDate")).ToUniversalTime());
            Assert.Equal("Bo +3", Cell(report, row, "WinnerNickname").ToString());
            Assert.Equal(TimeSpan.FromMinutes(90), Cell(report, row, "ElapsedTime"));
            // A colour formatter answers with a colour for a flagged value and with null when the
            // cell is left uncoloured, as WonPercent is.
            Assert.Equal(Color.FromArgb(204, 0, 0), column("LossPercent").GetColor(row));
            Assert.Null(column("WonPercent").GetColor(row));

            // The action state is worked out from the current selection, so the row is selected
            // before the state is asked for.
            report.Select(new[] { row });
            // OfType drops separators from the action tree, and Single then demands exactly one
            // real action.
            IAction hands = report.Descriptor.ActionTree.OfType<IAction>().Single();
            Assert.Equal("View detailed hand history", hands.GetCaption());
            Assert.Equal(ActionState.Enabled, report.GetActionState(hands));
        }
    }
}
