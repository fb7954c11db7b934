/*
 * Logs in as admin to the game server fixture, opens the PlayerExplorer for one player and opens
 * its reports by tree-node title. Each test then checks one of three things: the transport filter
 * the report would send, the rows it shows, or which actions are enabled for a selection. Some
 * tests run an action and inspect the WinForms dialog it opens; that work is done inside
 * UiSteps.OnUiThread, and the tests pump messages until the dialog's controls are filled. Each
 * test logs in and out on its own, and several reports within one test can share a
 * ControllersManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The Player Explorer's cashier, promotion, rummy and poker reports and their actions, opened from
    /// the explorer's tree for erin, against the server stand-in.
    /// </summary>
    public class PlayerExplorerReportsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Player id used by most tests here. The other test class shows the explorer for this same
        /// id titled "PE: Player erin".
        /// </summary>
        private static readonly BLBaseGUID Erin = new BLBaseGUID(0L, 0x5a21L);

        /// <summary>
        /// Supplied once for the whole class through IClassFixture, and gives every test the server
        /// Url and the admin login.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public PlayerExplorerReportsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Opens a new explorer on every call, so each report gets an explorer of its own and no
        /// state carries over from an earlier report.
        /// </summary>
        private static Task<ReportContext> OpenErinsReport(ControllersManager manager, IServer server, string title) =>
            OpenPlayersReport(manager, server, Erin, title);

        /// <summary>
        /// Single on the node title throws when the tree has no node with that title or has two of
        /// them. A renamed or duplicated node therefore fails the test here, not at a later assert.
        /// </summary>
        private static async Task<ReportContext> OpenPlayersReport(ControllersManager manager, IServer server, BLBaseGUID player, string title)
        {
            ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), server, new BLGUID(player, server));
            return await manager.OpenReport(explorer.Tree.Single(node => node.Title == title).Report, explorer);
        }

        [Fact]
        public async Task Cashier_reports_show_the_players_rows_and_offer_their_actions_on_them()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            // Maps each node title to the captions of the actions expected to be enabled, in the
            // order GetActions yields them. Assert.Equal compares whole sequences, so the order
            // matters, and an empty array means no action may be enabled for the selected row.
            var reports = new Dictionary<string, string[]>
            {
                { "Wallets", new[] { "Make preferred", "Show/Hide" } },
                { "Cashouts", new[] { "Cashout approve", "View payment means" } },
                { "Deposits", new[] { "Manual approve", "Manual decline", "Restart transaction", "View payment means" } },
                { "Payment means", new[] { "Mark as deleted" } },
                { "Chargebacks", new[] { "View payment means" } },
                { "Bonus money adjustments", new string[0] },
                { "Comp points exchange", new string[0] },
                { "Deposit limits", new[] { "Edit deposit limits" } },
            };
            foreach (KeyValuePair<string, string[]> expected in reports)
            {
                ReportContext report = await OpenErinsReport(manager, server, expected.Key);
                // The player column is the first column whose name contains "Player" or equals
                // "User", because these reports name it differently. Last throws if no row shows
                // the login but tolerates several such rows.
                BLBase row = report.Rows.Last(shown => ReportCells.Cell(report, shown, report.Columns.First(column => column.Name.Contains("Player") || column.Name == "User").Name).ToString() == "erin");
                // Action state is read for the current selection, so the row is selected before
                // the actions are queried.
                report.Select(new[] { row });
                // Keeps only the IAction entries of GetActions, then only the enabled ones, and
                // compares their captions with the expected list.
                Assert.Equal(expected.Value, report.GetActions().OfType<IAction>().Where(action => report.GetActionState(action) == ActionState.Enabled).Select(action => action.GetCaption()));
            }

            ReportContext deposits = await OpenErinsReport(manager, server, "Deposits");
            // Single checks that the deposits filter narrows to exactly one id, and that this id
            // is the player's.
            Assert.Equal(Erin, new BLBaseGUID(((TPlayerDepositFilter)deposits.GetTransportFilter()).idList.Single()));
            ReportContext means = await OpenErinsReport(manager, server, "Payment means");
            Assert.Equal(Erin, new BLBaseGUID(((TPlayersPaymentMeansListFilter)means.GetTransportFilter()).playerGuids.Single()));
            // The data file's one transfer from an agent is alice's.
            var alice = new BLBaseGUID(0L, 0x912L);
            ReportContext transfers = await OpenPlayersReport(manager, server, alice, "Transfers from agents");
            Assert.Equal(alice, new BLBaseGUID(((TAgentToPlayerTransferFilter)transfers.GetTransportFilter()).playerIds.Single()));
            // Assert.Single fails unless the report returned exactly one row.
            Assert.Equal("alice", ReportCells.Cell(transfers, Assert.Single(transfers.Rows), "PlayerLogin"));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Only_a_wallet_not_yet_preferred_can_be_made_preferred_and_doing_so_reloads_the_wallets()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportContext wallets = await OpenErinsReport(new ControllersManager(), server, "Wallets");
            IAction preferred = ReportSteps.Action(wallets, "Make preferred");
            // Single throws unless exactly one wallet has the status Preferred. Making that wallet
            // preferred again must be disabled.
            wallets.Select(new[] { wallets.Rows.Single(row => (string)ReportCells.Cell(wallets, row, "Status") == "Preferred") });
            Assert.Equal(ActionState.Disabled, wallets.GetActionState(preferred));

            // Selects the wallet with currency code "CLC", which is not the preferred one, so the
            // action is enabled for it.
            wallets.Select(new[] { wallets.Rows.Single(row => (string)ReportCells.Cell(wallets, row, "CurrencyCode") == "CLC") });
            // Subscribing before RunAction means a reload raised during the action is still
            // caught. TrySetResult ignores any further RowsChanged events.
            var reloaded = new TaskCompletionSource<bool>();
            wallets.RowsChanged += (sender, args) => reloaded.TrySetResult(true);
            wallets.RunAction(preferred);

            // WhenAny returns whichever task finishes first. If the 5000 ms delay wins, the assert
            // fails instead of the test hanging.
            Assert.Same(reloaded.Task, await Task.WhenAny(reloaded.Task, Task.Delay(5000)));
            // After the reload the report still holds two wallets.
            Assert.Equal(2, wallets.Rows.Count);
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Open_cashout_of_the_player_is_approved_by_default_in_the_cashout_dialog()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportContext cashouts = await OpenErinsReport(new ControllersManager(), server, "Cashouts");
            // The player has exactly one cashout, and it must still be open for the approve action
            // to apply.
            BLBase request = Assert.Single(cashouts.Rows);
            Assert.Equal("Opened", ReportCells.Cell(cashouts, request, "Status").ToString());
            cashouts.Select(new[] { request });

            // The dialog is created and pumped on the UI thread, because WinForms forms must live
            // on the thread that runs their message loop.
            UiSteps.OnUiThread(() =>
            {
                // The approve dialog must already be in Application.OpenForms when
                // RunDefaultAction returns, because Single looks for it immediately.
                cashouts.RunDefaultAction();
                Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Cashout approve");
                // The dialog fills in its controls after it opens, so messages are pumped until a
                // control reading "To my card" exists.
                UiSteps.PumpUntil(() => UiSteps.All(dialog).Any(control => control.Text == "To my card"));
                dialog.Close();
            });
            await ServerManager.Instance.Logout(server);
        }

        /// <summary>
        /// Her cashout shows the card as saved with the request, her chargeback the card as it is
        /// now, open for edit.
        /// </summary>
        [Fact]
        public async Task Payment_means_of_the_players_cashout_and_chargeback_open_with_the_cards_values()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            // Each report is paired with whether Save should be enabled. It is disabled for the
            // card saved with the cashout and enabled for the chargeback's current card.
            foreach (var (title, saveEnabled) in new[] { ("Cashouts", false), ("Chargebacks", true) })
            {
                ReportContext report = await OpenErinsReport(manager, server, title);
                report.Select(new[] { Assert.Single(report.Rows) });
                UiSteps.OnUiThread(() =>
                {
                    report.RunAction(ReportSteps.Action(report, "View payment means"));
                    Form form = null;
                    // The assignment inside the condition keeps the form that was found. Waiting
                    // for the "Holder name" label as well makes sure the form has been filled
                    // before it is read.
                    UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(shown => shown.Text == "Payment means"
                        && UiSteps.All(shown).Any(control => control.Text == "Holder name"))) != null);
                    List<Control> controls = UiSteps.All(form).ToList();
                    // The holder's value is taken from the control that follows the "Holder name"
                    // label in UiSteps.All order, so this step depends on the form's control
                    // ordering.
                    Assert.Equal("Erin Card", controls[controls.IndexOf(controls.Single(control => control.Text == "Holder name")) + 1].Text);
                    Assert.Equal(saveEnabled, controls.Single(control => control.Text == "Save").Enabled);
                    form.Close();
                });
            }
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Deposit_limits_of_the_player_open_in_the_editor_with_the_players_own_limit()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The player has exactly one deposit-limits row, and the default action opens the
            // limits editor for it.
            ReportContext limits = await OpenErinsReport(new ControllersManager(), server, "Deposit limits");
            limits.Select(new[] { Assert.Single(limits.Rows) });

            UiSteps.OnUiThread(() =>
            {
                limits.RunDefaultAction();
                // The editor's title includes the player's login.
                Form editor = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Deposit limits of erin");
                DataGridView grid = UiSteps.All(editor).OfType<DataGridView>().Single();
                // Waits until the grid holds two rows and the fourth cell (index 3) of the first
                // row has a value, because the editor loads the limits after it opens.
                UiSteps.PumpUntil(() => grid.Rows.Count == 2 && grid.Rows[0].Cells[3].Value != null);
                Assert.Equal("200.00", grid.Rows[0].Cells[3].Value);
                // The "Reset to default" button is visible because the player has a limit of their
                // own.
                Assert.True(UiSteps.All(editor).Single(control => control.Text == "Reset to default").Visible);
                editor.Close();
            });
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Promotion_reports_ask_for_the_players_usages_rewards_and_awards_and_offer_their_actions()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ReportContext usages = await OpenErinsReport(manager, server, "Promotion usages");
            // The cast fails unless the report sends a TPromotionsUsagesFilter, and the next lines
            // read the player guid from it.
            var usagesSent = (TPromotionsUsagesFilter)usages.GetTransportFilter();
            Assert.Equal(Erin, new BLBaseGUID(usagesSent.ownerGuids.Single()));
            // The player's usages include those of the players they referred.
            Assert.True(usagesSent.ownerLoginMaskSearchForReferrerAlso);
            // The row is chosen by the PlayerLogin column, because usages of players the player
            // referred come back too.
            usages.Select(new[] { usages.Rows.Single(row => (string)ReportCells.Cell(usages, row, "PlayerLogin") == "erin") });
            Assert.Equal(ActionState.Enabled, usages.GetActionState(ReportSteps.Action(usages, "Approve usage")));

            ReportContext rewards = await OpenErinsReport(manager, server, "Bonus rewards");
            // The bonus-rewards filter carries exactly one player id, and that id is this
            // player's.
            Assert.Equal(Erin, new BLBaseGUID(((TPromotionsBonusRewardsFilter)rewards.GetTransportFilter()).playerIds.Single()));
            Assert.Contains(rewards.Rows, row => (string)ReportCells.Cell(rewards, row, "PlayerName") == "erin");

            ReportContext awards = await OpenErinsReport(manager, server, "Awards");
            Assert.Equal(Erin, new BLBaseGUID(((TPlayerAwardListFilter)awards.GetTransportFilter()).concretePlayerIds.Single()));
            // The stand-in narrows by an id list only: the other players' awards come too.
            awards.Select(new[] { awards.Rows.Single(row => (string)ReportCells.Cell(awards, row, "Medal") == "Gold star") });
            Assert.Equal(ActionState.Enabled, awards.GetActionState(ReportSteps.Action(awards, "Remove")));
            await ServerManager.Instance.Logout(server);
        }

        /// <summary>
        /// getPlayerRummyTableHistory takes the players, then the filter: the stand-in refuses the
        /// call in another order. Its rows name no player: the stand-in keeps erin's as hers. The
        /// hand history of her session lists the session's hands.
        /// </summary>
        [Fact]
        public async Task Rummy_sessions_are_asked_for_with_the_player_before_the_filter_and_show_their_hands()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportContext sessions = await OpenErinsReport(new ControllersManager(), server, "Rummy sessions");

            // LoadAsync is awaited directly so its result can be checked. Any server error is
            // passed as the assert message, so a failed load shows why it failed.
            AsyncCallEventArgs loaded = await sessions.LoadAsync();

            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase session = Assert.Single(sessions.Rows);
            // The single session row is named "Gin 1", and the hand-history window title below is
            // built from that name.
            Assert.Equal("Gin 1", ReportCells.Cell(sessions, session, "Name"));
            // The descriptor's default action type must be the hand-history action's type, which
            // is why RunDefaultAction opens the hand history.
            Assert.Equal(sessions.Descriptor.DefaultActionType, ReportSteps.Action(sessions, "View detailed hand history").GetType());
            sessions.Select(new[] { session });
            UiSteps.OnUiThread(() =>
            {
                sessions.RunDefaultAction();
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Hand history: Gin 1");
                // Several list views may be in the window, so the hands list is the one whose
                // first column header is "Hand".
                ListView hands = UiSteps.All(window).OfType<ListView>().Single(list => list.Columns[0].Text == "Hand");
                // The hands arrive after the window opens, so messages are pumped until both items
                // are listed.
                UiSteps.PumpUntil(() => hands.Items.Count == 2);
                // Each hand is read as its first two sub-item texts joined by a space, in list
                // order.
                Assert.Equal(new[] { "7201 erin", "7202 Ann" }, hands.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + " " + item.SubItems[1].Text));
                window.Close();
            });
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Poker_reports_show_the_players_sessions_hands_and_tournaments_with_an_opponent_and_offer_their_hand_history()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), server, new BLGUID(Erin, server));
            // The opponents node is kept because its child node, the tournaments played against
            // the selected opponent, is opened from it.
            ExplorerTreeNode opponentsNode = explorer.Tree.Single(node => node.Title == "Tournament opponents");
            ReportContext opponents = await manager.OpenReport(opponentsNode.Report, explorer);
            // The opponent row is selected before the child report is opened with
            // tournaments.ParentReport passed along.
            opponents.Select(new[] { opponents.Rows.Single(row => ReportCells.Cell(opponents, row, "OpponentLogin").ToString() == "dave") });
            ExplorerTreeNode tournaments = opponentsNode.Children.Single();
            // The hands report is kept in its own variable because the captcha check after the
            // loop uses it again.
            ReportContext hands = await manager.OpenReport(explorer.Tree.Single(node => node.Title == "Game statistics hands").Report, explorer);
            // The array is built before the loop runs, and its awaits open the tournaments report
            // and then the sessions report. Each entry names a column and a value that pick out
            // exactly one row.
            foreach (var (report, column, value) in new[]
            {
                (await manager.OpenReport(tournaments.Report, explorer, tournaments.ParentReport), "TournamentNameLink", "Heads-up SnG"),
                (await manager.OpenReport(explorer.Tree.Single(node => node.Title == "Poker sessions").Report, explorer), "TableName", "Oak"), (hands, "HandNumber", "8752")
            })
            {
                // Single requires exactly one row whose column shows the value.
                report.Select(new[] { report.Rows.Single(row => ReportCells.Cell(report, row, column).ToString() == value) });
                Assert.Equal(ActionState.Enabled, report.GetActionState(ReportSteps.Action(report, "View detailed hand history")));
            }
            // Hand 8752 is the one in which erin was asked a captcha.
            Assert.Equal(ActionState.Enabled, hands.GetActionState(ReportSteps.Action(hands, "View captcha history")));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Personal_info_is_edited_by_default_and_the_summary_offers_a_compulsory_cashout()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            // The player has one personal-info row, and its edit action must be both the default
            // action and enabled.
            ReportContext personal = await OpenErinsReport(manager, server, "Personal info");
            personal.Select(new[] { Assert.Single(personal.Rows) });
            IAction edit = ReportSteps.Action(personal, "Edit personal information");
            Assert.Equal(personal.Descriptor.DefaultActionType, edit.GetType());
            Assert.Equal(ActionState.Enabled, personal.GetActionState(edit));

            // The summary report is not opened here. Opening the explorer already opened it, so it
            // is taken from the manager's controllers, and First throws if it is missing.
            ReportContext summary = manager.Controllers.First(report => report.Descriptor is PlayerSummaryInfoDescriptor);
            // Selects every summary row before reading the state of the compulsory-cashout action.
            summary.Select(summary.Rows);
            Assert.Equal(ActionState.Enabled, summary.GetActionState(ReportSteps.Action(summary, "Compulsory cashout")));
            await ServerManager.Instance.Logout(server);
        }

        /// <summary>
        /// The edit window lists every group, also those named as one of their properties (Player,
        /// Address), and one property of each pair: the Language listed, the SSN of the server's features;
        /// a new City saved is answered with the player's record and read again.
        /// </summary>
        [Fact]
        public async Task Personal_info_edit_window_lists_the_player_and_address_groups_and_one_of_each_pair_and_saves_a_new_city()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportContext personal = await OpenErinsReport(new ControllersManager(), server, "Personal info");
            List<GridItem> items = null;
            var failures = new List<string>();
            // Records the message of any failed service call made while the edit is saved.
            // GetBaseException unwraps wrapped errors, and a null Error adds a null entry that
            // still counts as a failure.
            EventHandler<AsyncCallEventArgs> failed = (sender, e) => failures.Add(e.Error?.GetBaseException().Message);
            // CallFailed is a static event, so the handler is removed again once the reload loop
            // has finished.
            SimplifiedServiceCall.CallFailed += failed;
            UiSteps.OnUiThread(() =>
            {
                personal.Select(new[] { Assert.Single(personal.Rows) });
                personal.RunDefaultAction();
                Form editor = UiSteps.PropertiesWindow();
                // The grid items are captured while the editor is open, and they are asserted only
                // after the save has been checked.
                items = UiSteps.GridItems(editor);
                // The edited object comes from the PropertyGrid. City is set through reflection
                // because the object's type is reached only as object.
                object editable = editor.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                editable.GetType().GetProperty("City").SetValue(editable, "Bergen");
                // DialogResult is set to OK before Close so the editor treats the close as a save.
                editor.DialogResult = DialogResult.OK;
                editor.Close();
            });
            // Reloads the report until either a call has failed or the row's City reads "Bergen".
            // Equals(object, object) also copes with a null cell.
            await ReportSteps.ReloadUntil(personal, () => failures.Count > 0 || Equals(ReportCells.Cell(personal, personal.Rows.Single(), "City"), "Bergen"));
            SimplifiedServiceCall.CallFailed -= failed;
            Assert.Empty(failures);
            // Only category items are compared, and in grid order. Assert.Equal checks both the
            // names and their order.
            Assert.Equal(new[] { "Address", "Common", "Player" }, items.Where(item => item.GridItemType == GridItemType.Category).Select(item => item.Label));
            Assert.Single(items, item => item.Label == "Language");
            Assert.Single(items, item => item.Label == "SSN");
            await ServerManager.Instance.Logout(server);
        }
    }
}
