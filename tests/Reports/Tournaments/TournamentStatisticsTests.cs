/*
 * Each test logs in to the fixture's game server, builds a ReportGridContext over one of the poker
 * tournament statistics descriptors and fills in its filter. It then checks the transport filter
 * that GetTransportFilter builds from it, loads the report and reads cells through
 * ReportCells.Cell. Range properties that no shared interface exposes are set by reflection, while
 * player ids go through IGUIDListFilter. The last test runs the chat history action on the UI
 * thread and reads the window it opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The poker tournament statistics by buy-in (one row per player, game, type and buy-in)
    /// through the report framework, against the server stand-in (its data file holds Ann's two
    /// regular hold'em tournaments), server-wide and, with the tournaments and hands behind them,
    /// in the Player Explorer.
    /// </summary>
    public class TournamentStatisticsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// IClassFixture hands every test in the class the same fixture instance, so a single
        /// server serves them all.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public TournamentStatisticsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Report_sends_the_ranges_the_user_set_and_shows_the_players_rows()
        {
            // Every test logs in on its own through the ServerManager singleton, so each can run
            // alone.
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new PokerTournamentStatisticsDescriptor(), server);
            object filter = report.CurrentFilter;
            // A null end leaves that side of a range open: ROI at most 0, at least two
            // tournaments, buy-in cost from 10 to 20.
            filter.GetType().GetProperty("Roi").SetValue(filter, new BLDecimalRange(null, 0m));
            filter.GetType().GetProperty("Tournaments").SetValue(filter, new BLIntRangeFilter(2, null));
            filter.GetType().GetProperty("BuyInCost").SetValue(filter, new BLDecimalRange(10m, 20m));

            var sent = (TPokerTournamentStatisticsFilter)report.GetTransportFilter();
            // Decimal bounds travel as strings, so the 0m upper bound arrives as "0" and 10m as
            // "10".
            Assert.Equal("0", sent.roi.high.value);
            Assert.Equal(2, sent.tournaments.from);
            Assert.Equal("10", sent.buyInCost.low.value);
            // A range the user never set is not sent at all.
            Assert.Null(sent.vpip);
            // Game names and start date come from the filter's defaults, since this test sets
            // neither.
            Assert.Contains("Texas Hold'em", sent.gameNames);
            Assert.NotNull(sent.startDate);

            Assert.True((await report.LoadAsync()).IsLoaded);
            BLBase row = Assert.Single(report.Rows);
            Assert.Equal("Ann", Cell(report, row, "PlayerNickname"));
            Assert.Equal("Regular", Cell(report, row, "TourneyTypeString"));
            // The single row has a ROI of -100 and two tournaments, which lies inside the ROI
            // upper bound of 0 and the tournament minimum of 2 sent above.
            Assert.Equal(-100m, Cell(report, row, "Roi"));
            var tournaments = (NumericLinkValue)Cell(report, row, "Tournaments");
            Assert.Equal(2, tournaments.Value);
            // The tournament count is a link value whose button is shown.
            Assert.True(tournaments.ShowButton);
        }
    
        [Fact]
        public async Task History_sends_the_row_s_player_and_shows_the_player_s_tournaments()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new PlayerTournamentStatisticsHistoryDescriptor(), server);
            var ann = new BLBaseGUID("00000000000000000000000000000912");
            ((IGUIDListFilter)report.CurrentFilter).Ids = new BLGUIDList { ann };

            var sent = (TPokerTournamentStatisticsHistoryFilter)report.GetTransportFilter();
            // The id sent in players converts back to the same BLBaseGUID that was put in the
            // filter.
            Assert.Equal(ann, new BLBaseGUID(Assert.Single(sent.players).value));

            Assert.True((await report.LoadAsync()).IsLoaded);
            BLBase row = Assert.Single(report.Rows);
            Assert.Equal("Sunday Million", Cell(report, row, "TournamentName"));
            var hands = (NumericLinkValue)Cell(report, row, "Hands");
            // The hand count is a link value with its button shown.
            Assert.Equal(85, hands.Value);
            Assert.True(hands.ShowButton);
        }
    
        [Fact]
        public async Task Hands_filter_applies_only_with_the_tournaments_of_the_rows_and_sends_them()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new PlayerTournamentStatisticsHandsDescriptor(), server);
            var filter = (BLReportBaseFilter)report.CurrentFilter;
            var sundayMillion = new BLBaseGUID("00000000000000000000000000000101");
            // A fresh hands filter with no tournament ids cannot be applied.
            Assert.False(filter.IsAppliable());

            filter.GetType().GetProperty("TournamentIds").SetValue(filter, new[] { sundayMillion });
            ((IGUIDListFilter)filter).Ids = new BLGUIDList { new BLBaseGUID("00000000000000000000000000000912") };
            // With both the tournament ids and the player id set, the filter becomes appliable.
            Assert.True(filter.IsAppliable());
            var sent = (TPokerTournamentStatisticsHandFilter)report.GetTransportFilter();
            Assert.Equal(sundayMillion, new BLBaseGUID(Assert.Single(sent.tournamentIds).value));
            // Exactly one player is sent, alongside the one tournament id.
            Assert.Single(sent.players);
        }

        [Fact]
        public async Task Hand_opens_the_chat_history_of_its_tournament_in_the_order_the_messages_were_sent()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new PlayerTournamentStatisticsHandsDescriptor(), server);
            report.CurrentFilter.GetType().GetProperty("TournamentIds").SetValue(report.CurrentFilter, new[] { new BLBaseGUID("00000000000000000000000000000101") });
            ((IGUIDListFilter)report.CurrentFilter).Ids = new BLGUIDList { new BLBaseGUID("00000000000000000000000000000912") };
            // Loads with the same tournament and player ids as the previous test.
            Assert.True((await report.LoadAsync()).IsLoaded);
            // Selects every loaded row, so the chat action is judged on the loaded hands.
            report.Select(report.Rows);
            IAction chat = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "View chat history");
            Assert.Equal(ActionState.Enabled, report.GetActionState(chat));

            // The action opens a WinForms window, so it is run and inspected on the UI thread.
            UiSteps.OnUiThread(() =>
            {
                report.RunAction(chat);
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.Text.StartsWith("Chat history"));
                Assert.Equal("Chat history: Regular Sunday Million, hand #4711", window.Text);
                ListView messages = window.Controls.OfType<ListView>().Single();
                // Messages arrive asynchronously, so this pumps the message loop until both items
                // are in the list.
                UiSteps.PumpUntil(() => messages.Items.Count == 2);
                // Sub-items 1 and 2 hold sender and text; the expected order is the order in which
                // the messages were sent.
                Assert.Equal(new[] { "Bob: good luck", "Ann: nice hand" }, messages.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text + ": " + item.SubItems[2].Text));
                window.Close();
            });
        }
    }
}
