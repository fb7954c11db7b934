/*
 * Checks the Server Explorer's Poker games tree as ExplorerTreeNode builds it for the admin, then
 * opens the folder's reports. Some tests find a descriptor by title with Report and load it with
 * Load. Others walk an explorer path to a child report through
 * ReportSteps.OpenServerExplorerReport. Most tests assert the rows the server returns and whether
 * a row action is enabled once a row is selected. Every helper logs in anew, so each report gets
 * its own server session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The Server Explorer's "Poker games" folder as the main window shows it to the admin of the
    /// server stand-in, the poker actions on the server itself, and the folder's and the Player
    /// Explorer's poker reports that no other test opens, each loaded from what the stand-in holds.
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
            // Build returns the explorer's top nodes for this server; Single fails if Poker games
            // is absent or appears twice.
            ExplorerTreeNode poker = ExplorerTreeNode.Build(serverExplorer, admin).Single(node => node.Title == "Poker games");

            // Titles are in display order. The indexes used below follow this list: 0 Settings, 1
            // Tables history, 2 Game sessions, 3 Boost pools history, 4 Tournaments history, 8
            // Tournament statistics, 11 Contests.
            Assert.Equal(new[] { "Settings", "Tables history", "Game sessions", "Boost pools history", "Tournaments history", "Sit'n'go history", "Windfall history",
                "Game statistics", "Tournament statistics", "Tournament opponents", "Suspicious sessions", "Contests" }, poker.Children.Select(node => node.Title));
            Assert.Equal(new[] { "Table groups", "Boost pools", "Tournaments", "Sit'n'go", "Blind structures", "Live tournaments", "Timeouts", "Simultaneous play limits", "Quick seats" },
                poker.Children[0].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Hands history" }, poker.Children[1].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Session hands" }, poker.Children[2].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Boost pool sessions", "Boost pool hands" }, poker.Children[3].Children.Select(node => node.Title));
            // Children[3].Children[0] is Boost pool sessions, and its own child is the session
            // hands report.
            Assert.Equal(new[] { "Boost pool session hands" }, poker.Children[3].Children[0].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Tournament hands" }, poker.Children[4].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Tournament statistics history" }, poker.Children[8].Children.Select(node => node.Title));
            Assert.Equal(new[] { "Contest ranks" }, poker.Children[11].Children.Select(node => node.Title));
            // The server-level actions come from the explorer descriptor's action tree, not from
            // the folder node.
            IEnumerable<string> serverActions = serverExplorer.ActionTree.OfType<IAction>().Select(action => action.GetCaption());
            Assert.Contains("Manage simultaneous play", serverActions);
            Assert.Contains("Create live tournament", serverActions);
        }
        /// <summary>The report of the "Poker games" folder (or of its Settings) with this title.</summary>
        private static ReportDescriptor Report(string title)
        {
            // Searches only one level of subfolders: descriptors directly in the folder plus those
            // inside each subfolder. Single throws when no title matches or when a title is found
            // twice.
            var folder = new PokerGamesFolder();
            return folder.ReportTree.OfType<ReportDescriptor>().Concat(folder.ReportTree.OfType<ReportFolder>().SelectMany(settings => settings.ReportTree.OfType<ReportDescriptor>()))
                .Single(report => report.Title == title);
        }

        private async Task<ReportGridContext> Load(ReportDescriptor descriptor, BLBase root = null)
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // With a root row, the report is scoped to a BLUser of this server carrying that row's
            // guid, so the caller's user needs no server of its own; without a root it opens at
            // server level.
            var report = new ReportGridContext(descriptor, server, root == null ? null : new BLUser(server) { Guid = root.Guid });
            Assert.True((await report.LoadAsync()).IsLoaded);
            return report;
        }

        [Fact]
        public async Task Tables_history_shows_the_tables_and_opens_the_hands_of_one_that_has_any()
        {
            ReportGridContext tables = await Load(Report("Tables history"));
            BLBase oak = Assert.Single(tables.Rows);
            Assert.Equal("Oak", Cell(tables, oak, "Name"));
            tables.Select(new[] { oak });
            // ReportSteps.Action finds the report's action by caption, and its state is judged for
            // the row just selected.
            Assert.Equal(ActionState.Enabled, tables.GetActionState(ReportSteps.Action(tables, "View detailed hand history")));
        }

        [Fact]
        public async Task Game_sessions_show_the_players_sessions_and_open_the_hands_of_one_that_has_any()
        {
            ReportGridContext sessions = await Load(Report("Game sessions"));
            BLBase session = Assert.Single(sessions.Rows);
            // The WinLoss cell holds Money, so the amount is read from Value.
            Assert.Equal(-4.5m, ((Money)Cell(sessions, session, "WinLoss")).Value);
            sessions.Select(new[] { session });
            Assert.Equal(ActionState.Enabled, sessions.GetActionState(ReportSteps.Action(sessions, "View detailed hand history")));
        }

        [Fact]
        public async Task Windfall_history_shows_the_windfalls_run()
        {
            ReportGridContext windfalls = await Load(Report("Windfall history"));
            BLBase windfall = Assert.Single(windfalls.Rows);
            Assert.Equal("Windfall 6", Cell(windfalls, windfall, "WindfallNameLink").ToString());
            // The same run sent as a tournament info, with its state, shows its buy-in too.
            var history = (TPokerTournamentHistory)Assert.Single((await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_POKER_WINDFALL_HISTORY, windfalls.CurrentServer, new[] { windfalls.GetTransportFilter() }, null)).Objects);
            // The report's target type is built a second way, from a tournament info wrapping that
            // history, so the two forms can be compared cell by cell.
            var run = (BLBase)Activator.CreateInstance(windfalls.Descriptor.TargetObjectType, new object[] { new TPokerTournamentInfo { history = history }, windfalls.CurrentServer });
            // The ?. operator turns a null cell into a null string, so a mismatch is reported by
            // Assert.Equal instead of a NullReferenceException.
            Assert.Equal(Cell(windfalls, windfall, "BuyInCostDetails").ToString(), Cell(windfalls, run, "BuyInCostDetails")?.ToString());
        }

        [Fact]
        public async Task Tournament_settings_and_blind_structures_list_what_the_server_holds()
        {
            ReportGridContext tournaments = await Load(Report("Tournaments"));
            Assert.Contains(tournaments.Rows, row => "Riga Open".Equals(Cell(tournaments, row, "Name")));
            ReportGridContext structures = await Load(Report("Blind structures"));
            Assert.Equal(2, structures.Rows.Count);
        }

        [Fact]
        public async Task Timeouts_show_the_one_record_as_a_card_edited_by_its_default_action()
        {
            ReportGridContext timeouts = await Load(Report("Timeouts"));
            Assert.True(timeouts.Descriptor.IsShowAsCard);
            // The single record's time to buy chips comes back as a TimeSpan.
            Assert.Equal(TimeSpan.FromSeconds(30), Cell(timeouts, Assert.Single(timeouts.Rows), "TimeToBuyChips"));
            // The default action type is instantiated with a non-public constructor allowed (the
            // true argument) only to read its caption.
            Assert.Equal("Edit settings", ((IAction)Activator.CreateInstance(timeouts.Descriptor.DefaultActionType, true)).GetCaption());
        }

        [Fact]
        public async Task Player_explorer_lists_the_players_poker_sessions_and_contests()
        {
            // Load builds a new BLUser bound to the logged-in server from this guid, so this user
            // is created without a server.
            BLBase alice = new BLUser(null) { Guid = new BLGUID(new BLBaseGUID("00000000000000000000000000000912"), null) };
            ReportGridContext sessions = await Load(new PlayerPokerGameSessionsDescriptor(), alice);
            BLBase session = Assert.Single(sessions.Rows);
            Assert.Equal(7m, ((Money)Cell(sessions, session, "WinLoss")).Value);
            sessions.Select(new[] { session });
            // Unlike the server-level session above, this player's session leaves the hand history
            // action disabled.
            Assert.Equal(ActionState.Disabled, sessions.GetActionState(ReportSteps.Action(sessions, "View detailed hand history")));
            ReportGridContext contests = await Load(new PlayerContestsDescriptor(), alice);
            Assert.Equal("Weekly race", Cell(contests, Assert.Single(contests.Rows), "ContestNameLink").ToString());
        }
        [Fact]
        public async Task Hands_history_loads_the_hands_of_the_table_that_code_names_and_opens_them()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Hands history is the only descriptor under Tables history. Opened directly like
            // this, it has no table chosen.
            var hands = new ReportGridContext(Report("Tables history").ReportTree.OfType<ReportDescriptor>().Single(), server);
            // With no table the filter is not appliable, so TableId is set in code before loading.
            Assert.False(hands.CurrentFilter.IsAppliable());
            hands.CurrentFilter.GetType().GetProperty("TableId").SetValue(hands.CurrentFilter, new BLBaseGUID(0L, 0x800));
            Assert.True((await hands.LoadAsync()).IsLoaded);
            BLBase hand = hands.Rows[0];
            Assert.Equal("Holdem table 1", Cell(hands, hand, "TableName"));
            hands.Select(new[] { hand });
            Assert.Equal(ActionState.Enabled, hands.GetActionState(ReportSteps.Action(hands, "View detailed hand history")));
        }

        [Fact]
        public async Task Session_and_game_statistics_hands_open_below_their_rows_with_the_players_hand_and_its_captcha()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The same checks run on both paths; each pair is a report under Poker games followed
            // by its child report.
            foreach (string[] path in new[] { new[] { "Game sessions", "Session hands" }, new[] { "Game statistics", "Game statistics hands" } })
            {
                ReportContext hands = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, new[] { "Poker games" }.Concat(path).ToArray());
                // Other hands may be listed too, so the hand is picked by its guid 0x874.
                BLBase hand = hands.Rows.Single(row => new BLBaseGUID(0L, 0x874).Equals(row.Guid));
                Assert.Equal("Oak", Cell(hands, hand, "TableName"));
                hands.Select(new[] { hand });
                Assert.Equal(ActionState.Enabled, hands.GetActionState(ReportSteps.Action(hands, "View captcha history")));
            }
        }

        [Fact]
        public async Task Boost_pools_history_opens_its_table_sessions_session_hands_and_hands_below_it()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Local helper that opens Boost pools history, or a report below it, given the titles
            // under it.
            Task<ReportContext> Open(params string[] below) =>
                ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, new[] { "Poker games", "Boost pools history" }.Concat(below).ToArray());
            ReportContext tables = await Open();
            Assert.Equal("Boost 0.5/1 #1", Cell(tables, Assert.Single(tables.Rows), "Name"));
            ReportContext sessions = await Open("Boost pool sessions");
            // The sessions filter carries exactly one table settings id, and it must equal 0x855.
            Assert.Equal(new BLBaseGUID(0L, 0x855), new BLBaseGUID(Assert.Single(((TPokerGameSessionsFilter)sessions.GetTransportFilter()).gameTableSettingsIds).value));
            Assert.Equal(4.55m, ((Money)Cell(sessions, Assert.Single(sessions.Rows), "WinLoss")).Value);
            ReportContext sessionHands = await Open("Boost pool sessions", "Boost pool session hands");
            Assert.Contains(sessionHands.Rows, row => "Boost 0.5/1 #1".Equals(Cell(sessionHands, row, "TableName")));
            ReportContext hands = await Open("Boost pool hands");
            Assert.Contains(hands.Rows, row => "Boost 0.5/1 #1".Equals(Cell(hands, row, "TableName")));
        }

        [Fact]
        public async Task Tournament_hands_open_below_the_tournaments_history_with_the_tournament_s_hand()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportContext hands = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Poker games", "Tournaments history", "Tournament hands");
            Assert.Equal("Sunday Million #1", Cell(hands, Assert.Single(hands.Rows), "TableName"));
        }

        [Fact]
        public async Task Player_tournament_statistics_ask_for_the_explorers_player()
        {
            BLBase alice = new BLUser(null) { Guid = new BLGUID(new BLBaseGUID("00000000000000000000000000000912"), null) };
            ReportGridContext statistics = await Load(new PlayerTournamentStatisticsDescriptor(), alice);
            var sent = (TPlayerPokerTournamentStatisticsFilter)statistics.GetTransportFilter();
            // The root player's guid is sent as the only entry of players.
            Assert.Equal(alice.Guid, new BLBaseGUID(Assert.Single(sent.players).value));
            // The Tournaments cell is a numeric link, and its Value is the count.
            Assert.Equal(5, ((NumericLinkValue)Cell(statistics, Assert.Single(statistics.Rows), "Tournaments")).Value);
        }
    }
}
