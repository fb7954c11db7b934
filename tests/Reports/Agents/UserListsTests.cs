/*
 * Tests that drive the Server Explorer's affiliate, agent and bot lists through a
 * ControllersManager, logged in as admin on the GameServerFixture's server. Each test opens a list
 * from the explorer tree and loads it. It then selects rows and checks which list actions are
 * enabled or disabled, runs some of those actions and reloads the list until the server's answer
 * shows. Actions that open forms run through UiSteps.OnUiThread, and their dialogs are filled in
 * by a polling timer or answered by UiSteps.AnswerMessageBoxes. Every test logs out in finally, so
 * the session ends even when an assertion fails.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Agents
{
    /// <summary>
    /// The Server Explorer's lists of affiliates, agents and bots, with one of their list actions
    /// each on the rows selected, against the server stand-in.
    /// </summary>
    public class UserListsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by all tests of the class through IClassFixture, so they use the same server URL
        /// and admin credentials.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public UserListsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Single throws when no row or several rows show the value, so the accounts and nicknames
        /// used must be unique in the loaded list; a null cell never matches because of the
        /// null-conditional ToString.
        /// </summary>
        private static BLBase Row(ReportContext report, string column, string value) =>
            report.Rows.Single(row => ReportCells.Cell(report, row, column)?.ToString() == value);

        /// <summary>
        /// Entries of GetActions that are not IAction are skipped, and Single throws unless exactly
        /// one action has the caption.
        /// </summary>
        private static IAction Action(ReportContext report, string caption) =>
            report.GetActions().OfType<IAction>().Single(action => action.GetCaption() == caption);

        [Fact]
        public async Task Affiliates_offer_each_status_action_for_the_rows_in_its_status_and_the_alias_set_shows_after_reload()
        {
            // The session returned here is passed to every report opened below and is closed in
            // finally.
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext affiliates = await ReportSteps.OpenServerExplorerReport(manager, admin, "Affiliates", "Affiliates");
                // The list asks the server with the affiliates' transport filter type, not the
                // filter of another list.
                Assert.IsType<TWebmastersFilter>(affiliates.GetTransportFilter());
                Assert.True((await affiliates.LoadAsync()).IsLoaded);
                BLBase north = Row(affiliates, "Account", "north-partner");
                BLBase south = Row(affiliates, "Account", "south-partner");
                BLBase east = Row(affiliates, "Account", "east-partner");
                // Each pair names the one status action that must be enabled for that row alone;
                // for south, for example, Unlock must be Enabled while Lock and Activate are
                // Disabled.
                foreach (var (row, enabled) in new[] { (north, "Lock"), (south, "Unlock"), (east, "Activate") })
                {
                    // Select replaces the selection, so each check sees only this one row.
                    affiliates.Select(new[] { row });
                    foreach (string caption in new[] { "Lock", "Unlock", "Activate" })
                        Assert.Equal(caption == enabled ? ActionState.Enabled : ActionState.Disabled, affiliates.GetActionState(Action(affiliates, caption)));
                }
                // The row's link opens the affiliate in the Affiliate Explorer.
                Assert.Equal("WebmasterExplorer", ((IExplorerLink)ReportCells.Cell(affiliates, north, "Account")).Explorer);

                // The percents of the affiliate selected in the list (the action's Server Explorer branch).
                affiliates.Select(new[] { north });
                // The percents form is found right after RunAction returns, then pumped until its
                // control named value0 exists before it is closed.
                UiSteps.OnUiThread(() =>
                {
                    affiliates.RunAction(Action(affiliates, "Change percents"));
                    Form percents = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "PercentsForm");
                    UiSteps.PumpUntil(() => percents.Controls.Find("value0", false).Any());
                    percents.Close();
                });

                // With two rows selected, Set alias is still enabled, so it works on several
                // affiliates at once.
                affiliates.Select(new[] { north, south });
                Assert.Equal(ActionState.Enabled, affiliates.GetActionState(Action(affiliates, "Set alias")));
                UiSteps.OnUiThread(() =>
                {
                    // Set alias shows a modal dialog, so RunAction does not return until it
                    // closes; this timer ticks inside that dialog's message loop every 50 ms,
                    // finds the dialog, stops itself so it acts only once, then fills it in and
                    // presses OK.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (sender, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "SetAliasDialogForm");
                        if (dialog == null)
                            return;
                        timer.Stop();
                        // Several affiliates: the dialog offers the first alias among them.
                        Assert.Equal("North", dialog.GetType().GetProperty("EditText").GetValue(dialog));
                        // The alias is given with spaces around it, yet the reload below expects
                        // "Compass" without them.
                        dialog.GetType().GetProperty("EditText").SetValue(dialog, " Compass ");
                        dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                    };
                    timer.Start();
                    affiliates.RunAction(Action(affiliates, "Set alias"));
                    // Disposed only after RunAction returns, because the timer must live while the
                    // modal dialog is open.
                    timer.Dispose();
                });
                // The alias reaches the server asynchronously, so the list is reloaded until both
                // selected accounts show it; rows are looked up again from the reloaded list
                // instead of reusing north and south.
                await ReportSteps.ReloadUntil(affiliates, () =>
                    new[] { "north-partner", "south-partner" }.All(account => (string)ReportCells.Cell(affiliates, Row(affiliates, "Account", account), "Alias") == "Compass"));
                // east-partner was not selected, so its alias stays null.
                Assert.Null(ReportCells.Cell(affiliates, Row(affiliates, "Account", "east-partner"), "Alias"));

                // Activate, answered Yes, sends the pending affiliate's id: it reads Active on reload.
                affiliates.Select(new[] { Row(affiliates, "Account", "east-partner") });
                UiSteps.OnUiThread(() =>
                {
                    // Set up before RunAction so the confirmation box that Activate shows is
                    // answered Yes instead of blocking the test.
                    UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    affiliates.RunAction(Action(affiliates, "Activate"));
                });
                await ReportSteps.ReloadUntil(affiliates, () => ReportCells.Cell(affiliates, Row(affiliates, "Account", "east-partner"), "Status")?.ToString() == "Active");

                // This report lies one level deeper than the lists, under Affiliates, then
                // Settings.
                ReportContext defaults = await ReportSteps.OpenServerExplorerReport(manager, admin, "Affiliates", "Settings", "Default affiliate percents");
                Assert.True((await defaults.LoadAsync()).IsLoaded);
                Assert.Contains(defaults.Rows, row => (string)ReportCells.Cell(defaults, row, "Parameter") == "Rake, %");
                // The first row of the defaults report is enough to enable Change percents there.
                defaults.Select(new[] { defaults.Rows[0] });
                Assert.Equal(ActionState.Enabled, defaults.GetActionState(Action(defaults, "Change percents")));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// Checks that the agent lists enable their cashier actions and that one revenue payment
        /// sent for two selected agents carries both agents' ids and the typed comment.
        /// </summary>
        [Fact]
        public async Task Agents_offer_their_cashier_actions_and_one_revenue_payment_reaches_the_server_for_all_the_agents_selected()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            TAgentPaymentRequest sent = null;
            // Keeps the first payment request in each change event and holds on to an earlier one
            // when a later event has none; it is removed in finally so later tests do not feed it.
            EventHandler<ObjectsChangedEventArgs> changed = (sender, e) => sent = e.ChangedObjects.OfType<TAgentPaymentRequest>().FirstOrDefault() ?? sent;
            SimplifiedServiceCall.ObjectsChanged += changed;
            try
            {
                ReportContext agents = await ReportSteps.OpenServerExplorerReport(manager, admin, "Agents", "Agents");
                Assert.IsType<TAgentsFilter>(agents.GetTransportFilter());
                Assert.True((await agents.LoadAsync()).IsLoaded);
                BLBase east = Row(agents, "AgentLogin", "east-agent");
                BLBase west = Row(agents, "AgentLogin", "west-agent");
                // NetRevenue holds a Money value, compared through its Value as a decimal.
                Assert.Equal(120.5m, ((Money)ReportCells.Cell(agents, east, "NetRevenue")).Value);
                agents.Select(new[] { east });
                foreach (string caption in new[] { "Cash adjustment", "Revenue adjustment", "Revenue payment" })
                    Assert.Equal(ActionState.Enabled, agents.GetActionState(Action(agents, caption)));

                agents.Select(new[] { east, west });
                UiSteps.OnUiThread(() =>
                {
                    agents.RunAction(Action(agents, "Revenue payment"));
                    // The payment form is found right after RunAction, so it is not modal here;
                    // its comment is filled in and OK is pressed.
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "MakePaymentForm");
                    dialog.Controls.Find("commentEdit", false).Single().Text = "December revenue";
                    dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                    // Pumps until the form has closed itself after OK, so the payment request has
                    // been sent by the time the assertions run.
                    UiSteps.PumpUntil(() => dialog.IsDisposed);
                });
                // The ids arrive in the order of the selection: east first, then west.
                Assert.Equal(new[] { east.Guid, west.Guid }, sent.agentIds.Select(id => new BLBaseGUID(id)));
                Assert.Equal("December revenue", sent.comment);
            }
            finally
            {
                SimplifiedServiceCall.ObjectsChanged -= changed;
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// Checks that an online bot offers only Lock bot, a locked bot only Unlock bot, and that
        /// locking RiverBot changes the actions offered for it after reload.
        /// </summary>
        [Fact]
        public async Task Bots_offer_lock_for_an_online_bot_and_unlock_for_a_locked_one_and_a_locked_bot_is_locked_after_reload()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext bots = await ReportSteps.OpenServerExplorerReport(manager, admin, "Bots", "Bots");
                Assert.IsType<TBotsFilter>(bots.GetTransportFilter());
                Assert.True((await bots.LoadAsync()).IsLoaded);
                BLBase river = Row(bots, "Nickname", "RiverBot");
                BLBase fold = Row(bots, "Nickname", "FoldBot");
                // RiverBot must enable only Lock bot and FoldBot only Unlock bot, as the assertion
                // inside checks for each caption.
                foreach (var (row, enabled) in new[] { (river, "Lock bot"), (fold, "Unlock bot") })
                {
                    bots.Select(new[] { row });
                    foreach (string caption in new[] { "Lock bot", "Unlock bot" })
                        Assert.Equal(caption == enabled ? ActionState.Enabled : ActionState.Disabled, bots.GetActionState(Action(bots, caption)));
                }

                bots.Select(new[] { river });
                // Run without OnUiThread, so this action opens no form.
                bots.RunAction(Action(bots, "Lock bot"));
                // The reloaded bot is locked: unlock is offered for it, lock no more.
                await ReportSteps.ReloadUntil(bots, () =>
                {
                    // The reload creates new rows, so RiverBot is found and selected again before
                    // each state check.
                    bots.Select(new[] { Row(bots, "Nickname", "RiverBot") });
                    return bots.GetActionState(Action(bots, "Unlock bot")) == ActionState.Enabled;
                });
                // After the reload, Lock bot must be disabled for the locked bot.
                Assert.Equal(ActionState.Disabled, bots.GetActionState(Action(bots, "Lock bot")));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
