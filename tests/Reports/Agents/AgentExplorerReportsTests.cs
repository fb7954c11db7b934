/*
 * Logs in as the administrator against the fixture's game server, opens the Agent or Webmaster
 * explorer for one user, then opens reports from the explorer's tree and checks three things: the
 * filter each report sends, the rows it shows and the state of its actions. Each test builds its
 * own ControllersManager and logs out in finally, so a failed assertion still ends the session.
 * Open locates a report by folder and title in the explorer tree. The cashout dialog is a WinForms
 * form, so that test drives it on the UI thread through UiSteps and waits with PumpUntil for data
 * that loads asynchronously.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Agents
{
    /// <summary>
    /// The Agent Explorer's cashouts, adjustments, payment means, revenue from players' games and
    /// accounting, and the Affiliate Explorer's statistics, opened from the explorers' trees against
    /// the server stand-in (east-agent's rows of data.json).
    /// </summary>
    public class AgentExplorerReportsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Agent id that every Agent Explorer test opens, and the single id each agent report's
        /// transport filter must carry.
        /// </summary>
        private static readonly BLBaseGUID East = new BLBaseGUID("00000000000000000000000000000701");

        /// <summary>
        /// xUnit creates one fixture per test class and shares it, so all tests here talk to the
        /// same server URL with the same admin credentials.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public AgentExplorerReportsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Both Single calls throw when a folder or title matches no node or several, so a renamed
        /// or duplicated tree node fails here instead of opening another report. The explorer is
        /// passed on so the report is filtered by the explorer's user.
        /// </summary>
        private static Task<ReportContext> Open(ControllersManager manager, ExplorerContext explorer, string folder, string title)
        {
            return manager.OpenReport(explorer.Tree.Single(n => n.Title == folder).Children.Single(n => n.Title == title).Report, explorer);
        }

        [Fact]
        public async Task Agent_explorer_cashier_referring_and_accounting_reports_ask_for_the_explorer_s_agent_and_show_its_rows()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The BLGUID ties the East id to this session; the explorer's reports take their
                // filter id from it.
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin, new BLGUID(East, admin));
                // Each tuple names a report by tree folder and title, the field of its transport
                // filter that holds the ids, and a column and value that one of its rows must
                // show. For example, Payment means sends its ids in agentGuids rather than idList.
                foreach (var (folder, title, idField, column, value) in new[]
                {
                    ("Cashier", "Cashouts", "idList", "AgentLogin", "east-agent"), ("Cashier", "Cash adjustments", "idList", "Comment", "Float top-up"),
                    ("Cashier", "Revenue adjustments", "idList", "Comment", "Chargeback correction"), ("Cashier", "Payment means", "agentGuids", "Number", "****2222"),
                    ("Referring", "Revenue from players' games", "idList", "PlayerLogin", "alice"),
                    ("Accounting", "Summary", "idList", "Agent", "east-agent"), ("Accounting", "Nested balance", "idList", "LoginName", "west-agent")
                })
                {
                    ReportContext report = await Open(manager, explorer, folder, title);
                    object sent = report.GetTransportFilter();
                    // Filter classes differ per report, so the id field is read by reflection from
                    // its name. It must be a TGuid array with exactly one element equal to East;
                    // Single fails on an empty array or on several ids.
                    Assert.Equal(East, new BLBaseGUID(((TGuid[])sent.GetType().GetField(idField).GetValue(sent)).Single()));
                    Assert.NotEmpty(report.Rows);
                    // The null-conditional turns a null cell into null instead of throwing, and
                    // Contains passes as soon as any one row shows the value.
                    Assert.Contains(value, report.Rows.Select(row => ReportCells.Cell(report, row, column)?.ToString()));
                }
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Agent_cashout_and_payment_means_actions_follow_the_row_s_status_and_the_summary_offers_a_compulsory_cashout()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerDescriptor descriptor = ExplorerRegistry.Instance.GetExplorer("AgentExplorer");
                ExplorerContext explorer = await manager.OpenExplorer(descriptor, admin, new BLGUID(East, admin));
                // The compulsory cashout action comes from the explorer's own action tree, not
                // from a report's; Single fails if the caption appears twice.
                IAction compulsory = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Compulsory cashout");
                // The first controller the manager holds is taken as the summary report. Action
                // state follows the selection, so all its rows are selected before the state is
                // asked.
                ReportContext summary = manager.Controllers.First();
                summary.Select(summary.Rows);
                Assert.Equal(ActionState.Enabled, summary.GetActionState(compulsory));

                // An opened cashout is approved (the default action) or reversed; its stored payment means can be viewed.
                ReportContext cashouts = await Open(manager, explorer, "Cashier", "Cashouts");
                // The default action is checked by its type's simple name, not by its caption.
                Assert.Equal("AgentCashoutApproveAction", cashouts.Descriptor.DefaultActionType.Name);
                IAction[] cashoutActions = cashouts.Descriptor.ActionTree.OfType<IAction>().ToArray();
                Assert.Equal(new[] { "Cashout approve", "Cashout reversal", "View payment means" }, cashoutActions.Select(action => action.GetCaption()));
                // An Opened row enables all three cashout actions, View payment means included,
                // and a Closed row disables all three.
                foreach (var (status, state) in new[] { ("Opened", ActionState.Enabled), ("Closed", ActionState.Disabled) })
                {
                    // Selecting a single row per status requires exactly one cashout row with that
                    // status.
                    cashouts.Select(new[] { cashouts.Rows.Single(row => ReportCells.Cell(cashouts, row, "Status").ToString() == status) });
                    Assert.All(cashoutActions, action => Assert.Equal(state, cashouts.GetActionState(action)));
                }

                // An active payment means is marked as deleted, a deleted one as active.
                ReportContext means = await Open(manager, explorer, "Cashier", "Payment means");
                IAction[] meansActions = means.Descriptor.ActionTree.OfType<IAction>().ToArray();
                Assert.Equal(new[] { "Mark as active", "Mark as deleted" }, meansActions.Select(action => action.GetCaption()));
                // Each state pair follows the order of meansActions, Mark as active then Mark as
                // deleted. An Active row therefore expects Disabled then Enabled, and a Deleted
                // row the reverse.
                foreach (var (status, states) in new[] { ("Active", new[] { ActionState.Disabled, ActionState.Enabled }), ("Deleted", new[] { ActionState.Enabled, ActionState.Disabled }) })
                {
                    // The cast requires StatusName to be a string cell; any other type throws here
                    // instead of comparing unequal.
                    means.Select(new[] { means.Rows.Single(row => (string)ReportCells.Cell(means, row, "StatusName") == status) });
                    Assert.Equal(states, meansActions.Select(means.GetActionState).ToArray());
                }
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Opened_agent_cashout_is_approved_by_default_in_its_dialog_with_the_agent_s_balance_and_payment_means()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin, new BLGUID(East, admin));
                ReportContext cashouts = await Open(manager, explorer, "Cashier", "Cashouts");
                // Only the Opened row is selected, so the default action runs on it.
                cashouts.Select(new[] { cashouts.Rows.Single(row => ReportCells.Cell(cashouts, row, "Status").ToString() == "Opened") });
                UiSteps.OnUiThread(() =>
                {
                    cashouts.RunDefaultAction();
                    // RunDefaultAction opens the dialog, and the dialog is found among the open
                    // forms by its caption.
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Cashout approve");
                    List<Control> controls = UiSteps.All(dialog).ToList();
                    DataGridView means = controls.OfType<DataGridView>().Single();
                    // Shown finds the control whose text is the caption and returns the control
                    // right after it in the flattened order from UiSteps.All, taken as the value
                    // beside that label. It therefore depends on that control order.
                    Control Shown(string caption) => controls[controls.IndexOf(controls.Single(control => control.Text == caption)) + 1];
                    // The grid and the balance fill asynchronously, so the test pumps messages
                    // until there is one means row and the balance starts with the euro sign and
                    // 80 formatted with n2. The expected text follows the current culture, for
                    // example 80.00 under en-US.
                    UiSteps.PumpUntil(() => means.Rows.Count == 1 && Shown("Available balance").Text.StartsWith("\u20ac" + 80m.ToString("n2")));
                    Assert.Equal("2222", means.Rows[0].Cells["Account"].Value);
                    Assert.Equal("December payout", Shown("User comment").Text);
                    // The amount is typed into the grid cell as text; Save is asserted enabled
                    // only after it is entered.
                    means.Rows[0].Cells["Amount"].Value = 40m.ToString();
                    Button save = controls.OfType<Button>().Single(button => button.Text == "Save");
                    Assert.True(save.Enabled);
                    save.PerformClick();
                    // After Save the dialog closes itself, and pumping continues until the form is
                    // disposed.
                    UiSteps.PumpUntil(() => dialog.IsDisposed);
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Affiliate_statistics_are_asked_for_by_wallet_and_show_chargebacks_as_a_loss()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The Webmaster explorer is opened for one affiliate id, in the same way as the
                // agent explorer above.
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("WebmasterExplorer"), admin,
                    new BLGUID(new BLBaseGUID("00000000000000000000000000000601"), admin));
                ReportContext statistics = await manager.OpenReport(explorer.Tree.Single(n => n.Title == "Statistics").Report, explorer);
                // Unlike the agent reports, statistics send a TWalletFilter, not an id list.
                Assert.IsType<TWalletFilter>(statistics.GetTransportFilter());
                BLBase row = Assert.Single(statistics.Rows);
                // The expected value is written as 2L because both values are compared as objects,
                // and a boxed int never equals a boxed long.
                Assert.Equal(2L, ReportCells.Cell(statistics, row, "TotalWebmastersNumber"));
                // Chargebacks are shown as a negative amount, which is the loss named in the test.
                Assert.Equal(-15m, ((Money)ReportCells.Cell(statistics, row, "ChargebacksFromPlayers")).Value);
                Assert.Equal(295m, ((Money)ReportCells.Cell(statistics, row, "NetRevenue")).Value);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
