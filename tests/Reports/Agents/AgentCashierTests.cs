/*
 * Runs the agents' cashier features end to end against the fixture's game server. It covers the
 * transfer reports in the Server Explorer's Cashier folder, every cashier and referring report of
 * AgentExplorer opened for one agent, and the WinForms and WPF dialogs behind the actions of the
 * agent summary and the referred lists. Reports are found by tree title, as a user finds them, and
 * their transport filters are read by reflection to see what would be sent. Dialogs run on the UI
 * thread through UiSteps, which pumps messages until a condition holds and answers message boxes
 * while collecting their texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Agents
{
    /// <summary>
    /// The agents' cashier reports and adjustments, from the Server Explorer's Cashier folder and
    /// the Agent Explorer, against the server stand-in (agents and transfers of data.json).
    /// </summary>
    public class AgentCashierTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Gives the server's Url, and its Host, whose Log records the calls the server handles.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public AgentCashierTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Theory]
        [InlineData("Transfers to agents", "AgentLogin", "RefAgentLogin", "west-agent", 50)]
        [InlineData("Transfers to players", "AgentLogin", "PlayerLoginLink", "alice", 20)]
        public async Task Transfer_report_of_the_cashier_folder_sends_the_login_and_wallets_chosen_and_shows_the_agent_s_transfers(
            string title, string loginField, string counterpartColumn, string counterpart, int amount)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // A new ControllersManager per test keeps this test's explorers and reports out of the
            // shared instance.
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(n => n.Title == "Cashier").Children.Single(n => n.Title == title);
                ReportContext report = await manager.OpenReport(node.Report, explorer);

                BLReportBaseFilter filter = report.CurrentFilter;
                // The login mask is set with spaces around it, and the transport filter carries it
                // trimmed, as "east".
                filter.GetType().GetProperty(loginField).SetValue(filter, " east ");
                // The filter's concrete type is known only when the test runs, so Wallets is read
                // by reflection. Selecting one id sends exactly that one wallet.
                var wallets = (GroupedComboItemsMultiSelector<BLBaseGUID, string>)filter.GetType().GetProperty("Wallets").GetValue(filter);
                wallets.SelectItems(new[] { new BLBaseGUID(0, 1) });
                var sent = (TWalletsFilter)report.GetTransportFilter();
                Assert.Equal("east", sent.GetType().GetField("agentLoginMask").GetValue(sent));
                Assert.Equal(new BLBaseGUID(0, 1), new BLBaseGUID(sent.wallets.Single()));

                var loaded = await report.LoadAsync();
                // The load error becomes the failure message, so a failed load shows what the
                // server returned.
                Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
                BLBase row = Assert.Single(report.Rows);
                // Finds the column by name and reads its value for the single row.
                object Cell(string column) => report.Columns.Single(c => c.Name == column).GetValue(row);
                Assert.Equal("east-agent", Cell("AgentLoginLink").ToString());
                Assert.Equal(counterpart, Cell(counterpartColumn).ToString());
                // Amount is a Money, and its Value is compared with the InlineData amount: 50 for
                // transfers to agents, 20 for transfers to players.
                Assert.Equal(amount, ((Money)Cell("Amount")).Value);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Transfer_between_agents_opens_its_referrer_s_explorer_by_default()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            string opened = null;
            // The handler records what the shared registry is asked to open, as the explorer Id
            // plus the GUID's long string. It is detached in finally so that other tests do not
            // fire it.
            Action<ExplorerDescriptor, BLGUID> opening = (explorer, guid) => opened = explorer.Id + " " + guid.ToLongString();
            ExplorerRegistry.Instance.ExplorerOpening += opening;
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ReportContext report = await manager.OpenReport(explorer.Tree.Single(n => n.Title == "Cashier").Children.Single(n => n.Title == "Transfers to agents").Report, explorer);
                Assert.True((await report.LoadAsync()).IsLoaded);
                report.Select(new[] { Assert.Single(report.Rows) });
                // With the single transfer selected, the default action opens AgentExplorer for
                // the same id that other tests use for the east agent.
                report.RunDefaultAction();
                Assert.Equal("AgentExplorer 00000000000000000000000000000701", opened);
            }
            finally
            {
                ExplorerRegistry.Instance.ExplorerOpening -= opening;
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Agent_explorer_cashier_and_referring_reports_ask_for_the_explorer_s_agent_and_show_its_transfers_payments_and_referred_agents()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The explorer is opened for this agent, so every report below must send it as its
                // only id.
                var east = new BLBaseGUID("00000000000000000000000000000701");
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin, new BLGUID(east, admin));
                // Each tuple holds the folder and report title in the tree, the name of the
                // transport filter's id field (the name differs from report to report), a column
                // and the value expected in its single row.
                foreach (var (folder, title, idField, column, value) in new[]
                {
                    ("Cashier", "Transfers to agents", "agentIds", "RefAgentLogin", "west-agent"), ("Cashier", "Transfers to players", "agentIds", "PlayerLoginLink", "alice"),
                    ("Cashier", "Payments", "agentIds", "ReferredPlayers", "4"), ("Cashier", "Chargebacks of referred players", "idList", "PlayerInfo", "alice"),
                    ("Cashier", "Detailed transaction history", "userIds", "UserLogin", "east-agent"), ("Cashier", "Deposits", "idList", "AgentLogin", "east-agent"),
                    ("Cashier", "Promotional codes", "referrerIds", "Name", "EASTCODE"), ("Cashier", "Credit backs", "agentIds", "PaymentMeansNubmer", "****2222"),
                    ("Referring", "Referred agents", "idList", "ReferredAgentLogin", "west-agent")
                })
                {
                    // All nine reports open in the same explorer and take its agent from it.
                    ReportContext report = await manager.OpenReport(
                        explorer.Tree.Single(n => n.Title == folder).Children.Single(n => n.Title == title).Report, explorer);
                    object sent = report.GetTransportFilter();
                    // The field name varies, so the field is read by reflection as a TGuid array
                    // and must hold exactly the explorer's agent.
                    Assert.Equal(east, new BLBaseGUID(((TGuid[])sent.GetType().GetField(idField).GetValue(sent)).Single()));
                    var loaded = await report.LoadAsync();
                    Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
                    BLBase row = Assert.Single(report.Rows);
                    Assert.Equal(value, report.Columns.Single(c => c.Name == column).GetValue(row).ToString());
                }
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Revenue_adjustment_on_the_agent_s_summary_shows_its_net_revenue_and_saves_the_amount_typed()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("AgentExplorer");
                // The summary runs outside any explorer, so its id list is set by hand to the one
                // agent before loading.
                var summary = new ReportGridContext(explorer.RootReport, admin);
                ((IGUIDListFilter)summary.CurrentFilter).Ids = new BLGUIDList { new BLBaseGUID("00000000000000000000000000000701") };
                Assert.True((await summary.LoadAsync()).IsLoaded);
                BLBase east = summary.Rows.Single();
                summary.Select(new[] { east });
                // The action is found by caption and must be enabled while the agent's row is
                // selected.
                IAction revenue = summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Revenue adjustment");
                Assert.Equal(ActionState.Enabled, summary.GetActionState(revenue));

                // The adjustment window is WPF: its view model is driven as the window drives it.
                Type logicType = typeof(BLReportBase).Assembly.GetType(
                    "Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments.AgentRevenueAdjustmentActionLogic", true);
                // The constructor takes the row's AgentInfo and NetRevenue, both read from the row
                // by reflection, and the session.
                object logic = Activator.CreateInstance(logicType, east.GetType().GetProperty("AgentInfo").GetValue(east), east.GetType().GetProperty("NetRevenue").GetValue(east), admin);
                // The non-public CreateViewModel builds the view model the window binds to, so the
                // test can run it without showing the window.
                var viewModel = (AsyncSaveViewModel)logicType.GetMethod("CreateViewModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logic, null);
                await ((IAsyncLoadViewModel)viewModel).Load();
                Assert.Equal("east-agent", viewModel.GetType().GetProperty("UserNames").GetValue(viewModel));
                // Balance shows the agent's net revenue, 120.5.
                Assert.Equal(120.5m, ((Money?)viewModel.GetType().GetProperty("Balance").GetValue(viewModel)).Value.Value);

                // Saving ends by raising CloseRequested, which completes this source with the
                // close result. The ten-second delay limits the wait, so a save that never closes
                // fails instead of hanging.
                var closed = new TaskCompletionSource<bool?>();
                viewModel.CloseRequested += result => closed.TrySetResult(result);
                // The amount is set as text, as the window's edit box would set it.
                viewModel.GetType().GetProperty("Amount").SetValue(viewModel, "25");
                viewModel.GetType().GetProperty("Comment").SetValue(viewModel, "Late payout");
                viewModel.SaveCommand.Execute(null);
                Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
                // A true result means the dialog closed after saving.
                Assert.True(closed.Task.Result);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Revenue_payment_on_the_agent_s_summary_sends_the_agent_and_the_comment_and_closes_its_dialog()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            TAgentPaymentRequest sent = null;
            // The request the payment dialog sends is taken from the static ObjectsChanged event.
            // The ?? keeps an earlier request when a later event has none, and the handler is
            // removed in finally.
            EventHandler<ObjectsChangedEventArgs> changed = (sender, e) => sent = e.ChangedObjects.OfType<TAgentPaymentRequest>().FirstOrDefault() ?? sent;
            SimplifiedServiceCall.ObjectsChanged += changed;
            try
            {
                var summary = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("AgentExplorer").RootReport, admin);
                var east = new BLBaseGUID("00000000000000000000000000000701");
                ((IGUIDListFilter)summary.CurrentFilter).Ids = new BLGUIDList { east };
                Assert.True((await summary.LoadAsync()).IsLoaded);
                summary.Select(new[] { summary.Rows.Single() });
                IAction payment = summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Revenue payment");
                Assert.Equal(ActionState.Enabled, summary.GetActionState(payment));
                // The form steps run inside UiSteps.OnUiThread. Waits inside the block use
                // PumpUntil, so the dialog's own messages keep being handled.
                UiSteps.OnUiThread(() =>
                {
                    summary.RunAction(payment);
                    // Forms are found among the open forms by type name.
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "MakePaymentForm");
                    Assert.Contains("east-agent", dialog.Controls.OfType<TextBox>().Select(box => box.Text));
                    dialog.Controls.Find("commentEdit", false).Single().Text = "March revenue";
                    ((CheckBox)dialog.Controls.Find("subAgentsCheck", false).Single()).Checked = true;
                    dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                    // Clicking OK sends the request and closes the dialog; pumping until the
                    // dialog is disposed lets both finish before the checks.
                    UiSteps.PumpUntil(() => dialog.IsDisposed);
                });
                Assert.Equal(east, new BLBaseGUID(sent.agentIds.Single()));
                Assert.Equal("March revenue", sent.comment);
                // The sub-agents check box is sent as includeAllSubAgents.
                Assert.True(sent.includeAllSubAgents);
            }
            finally
            {
                SimplifiedServiceCall.ObjectsChanged -= changed;
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Manual_deposit_lists_the_agent_s_card_and_its_Add_link_opens_the_agent_s_new_payment_means_and_saves_it()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            var calls = new StringWriter();
            var host = gameServer.Host;
            // The host's call log goes into a synchronized writer because the server writes it
            // while the UI thread reads it. Log is set back to null in finally.
            host.Log = TextWriter.Synchronized(calls);
            try
            {
                await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin, new BLGUID(new BLBaseGUID("00000000000000000000000000000701"), admin));
                ReportContext summary = manager.Controllers.First();
                // The summary opened with the explorer holds the agent's row, so selecting all
                // rows selects that row.
                summary.Select(summary.Rows);
                IAction deposit = summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Manual deposit");
                UiSteps.OnUiThread(() =>
                {
                    // Any message box shown during the block is answered OK, so the flow does not
                    // block.
                    UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    summary.RunAction(deposit);
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "DepositForm");
                    var means = (ComboBoxEdit)UiSteps.All(dialog).Single(control => control.Name == "bankAccountInfoComboBox");
                    // Payment means load asynchronously, so the test waits for two items; the
                    // second is the agent's card, masked as ****2222.
                    UiSteps.PumpUntil(() => means.Properties.Items.Count == 2);
                    Assert.Equal("****2222", means.Properties.Items[1].ToString());

                    // Add, shown under "Create payment means (Agent Explorer)": a click on its link.
                    Control add = UiSteps.All(dialog).Single(control => control.Name == "addHyperLink");
                    Assert.True(add.Visible);
                    // The Add link is a LinkLabel inside addHyperLink. Its protected OnMouseClick
                    // is called by reflection with a left click inside it.
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(add.Controls.OfType<LinkLabel>().Single(), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                    Form window = null;
                    // The new window is the open form titled "Payment means" that contains a
                    // "Holder name" caption; the assignment keeps it for the steps that follow.
                    UiSteps.PumpUntil(() => (window = Application.OpenForms.Cast<Form>().SingleOrDefault(form => form.Text == "Payment means"
                        && UiSteps.All(form).Any(control => control.Text == "Holder name"))) != null);
                    List<Control> controls = UiSteps.All(window).ToList();
                    Assert.Contains(controls, control => control.Text == "east-agent");
                    // Each input follows its caption in the flattened control list, so the control
                    // after the caption's index is the field to fill.
                    controls[controls.IndexOf(controls.Single(control => control.Text == "Holder name")) + 1].Text = "Eva East";
                    controls[controls.IndexOf(controls.Single(control => control.Text == "Card number")) + 1].Text = "4000000000005555";
                    controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                    // Saving has finished once the host logs createPaymentMeansForAgent as ok.
                    // Both windows are then closed so that no form outlives the test.
                    UiSteps.PumpUntil(() => calls.ToString().Contains("manager/createPaymentMeansForAgent: ok"));
                    window.Close();
                    dialog.Close();
                });
            }
            finally
            {
                host.Log = null;
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Manual_deposit_s_amount_cleared_and_typed_again_shows_the_amount_typed()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin, new BLGUID(new BLBaseGUID("00000000000000000000000000000701"), admin));
                ReportContext summary = manager.Controllers.First();
                summary.Select(summary.Rows);
                UiSteps.OnUiThread(() =>
                {
                    UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    summary.RunAction(summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Manual deposit"));
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "DepositForm");
                    var means = (ComboBoxEdit)UiSteps.All(dialog).Single(control => control.Name == "bankAccountInfoComboBox");
                    // The form is ready once its payment means have loaded.
                    UiSteps.PumpUntil(() => means.Properties.Items.Count == 2);
                    var amount = (TextEdit)UiSteps.All(dialog).Single(control => control.Name == "amountEdit");
                    // Clearing the amount and typing it again must show the newly typed value,
                    // €15.00, in the currency label.
                    amount.TextBox.Text = "";
                    amount.TextBox.Text = "15";
                    Assert.Equal("€15.00", UiSteps.All(dialog).Single(control => control.Name == "orderAmountInCurrencyLabel").Text);
                    dialog.Close();
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Transfer_to_a_referred_agent_refuses_a_zero_amount_and_more_than_the_paying_side_has_then_sends_it()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin,
                    new BLGUID(new BLBaseGUID("00000000000000000000000000000701"), admin));
                ReportContext report = await manager.OpenReport(
                    explorer.Tree.Single(n => n.Title == "Referring").Children.Single(n => n.Title == "Referred agents").Report, explorer);
                Assert.True((await report.LoadAsync()).IsLoaded);
                // The referred agents report holds a single row, the west agent.
                report.Select(new[] { report.Rows.Single() });
                IAction transfer = report.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Transfer");
                Assert.Equal(ActionState.Enabled, report.GetActionState(transfer));
                List<string> messages = null;
                UiSteps.OnUiThread(() =>
                {
                    messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    report.RunAction(transfer);
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "TransferToAgentForm");
                    Control Named(string name) => dialog.Controls.Find(name, false).Single();
                    Button ok = dialog.Controls.OfType<Button>().Single(button => button.Text == "OK");
                    // Picks a direction by its shown text, waits until OK is enabled again, types
                    // the amount and clicks OK.
                    void Send(string direction, string amount)
                    {
                        var directions = (ComboBoxEdit)Named("directionCombo");
                        directions.SelectedItem = directions.Properties.Items.Cast<object>().Single(item => item.ToString() == direction);
                        UiSteps.PumpUntil(() => ok.Enabled);
                        Named("amountEdit").Text = amount;
                        ok.PerformClick();
                    }
                    Assert.Contains(dialog.Controls.OfType<Label>(), label => label.Text == "Referred Agent:");
                    // A zero amount is refused with "Amount must be positive.", and the dialog
                    // stays open, showing the referrer's balance of 80.00.
                    Send("Transfer", "0");
                    Assert.Equal("80.00", Named("referrerBalanceValue").Text);
                    // Return makes the referred agent the paying side, and 20 exceeds its 15.00,
                    // which gives "Not enough money.".
                    Send("Return", "20");
                    Assert.Equal("15.00", Named("userBalanceValue").Text);
                    // A transfer of 20 fits within the referrer's 80.00, so it is sent and the
                    // dialog closes.
                    Send("Transfer", "20");
                    UiSteps.PumpUntil(() => dialog.IsDisposed);
                });
                // Only the two refusals raised message boxes, and in this order.
                Assert.Equal(new[] { "Amount must be positive.", "Not enough money." }, messages);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Referred_players_of_the_agent_show_each_player_s_campaign_and_link_offer_deactivate_for_an_enabled_link_only_and_a_transfer_within_the_agent_s_balance()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                var east = new BLBaseGUID("00000000000000000000000000000701");
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), admin, new BLGUID(east, admin));
                ReportContext players = await manager.OpenReport(
                    explorer.Tree.Single(n => n.Title == "Referring").Children.Single(n => n.Title == "Referred players").Report, explorer);
                // The report sends the explorer's agent as the single entry of idList.
                Assert.Equal(east, new BLBaseGUID(((TAgentRevenueFromPlayersFilter)players.GetTransportFilter()).idList.Single()));
                object Column(BLBase row, string name) => players.Columns.Single(c => c.Name == name).GetValue(row);
                Assert.Equal(new[] { "alice", "bob" }, players.Rows.Select(row => Column(row, "PlayerLogin").ToString()).ToArray());
                Assert.Equal("Revenue share", Column(players.Rows[0], "CampaignType"));
                Assert.Equal(new[] { "Enabled", "Disabled" }, players.Rows.Select(row => ((ReferredStatusDetails)Column(row, "ReferredStatus")).Status).ToArray());
                IAction deactivate = players.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Deactivate link");
                // Each row is selected on its own before its state is read. Deactivate link is
                // enabled for the row whose link is Enabled and disabled for the one whose link is
                // Disabled.
                var states = players.Rows.Select(row =>
                {
                    players.Select(new[] { row });
                    return players.GetActionState(deactivate);
                }).ToArray();
                Assert.Equal(new[] { ActionState.Enabled, ActionState.Disabled }, states);

                // The transfer to bob: the agent pays from its cash wallet, within its balance.
                players.Select(new[] { players.Rows[1] });
                IAction transfer = players.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Transfer");
                Assert.Equal(ActionState.Enabled, players.GetActionState(transfer));
                List<string> messages = null;
                UiSteps.OnUiThread(() =>
                {
                    messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    players.RunAction(transfer);
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "TransferForm");
                    Button ok = dialog.Controls.OfType<Button>().Single(button => button.Text == "OK");
                    UiSteps.PumpUntil(() => ok.Enabled);
                    Assert.Contains(dialog.Controls.OfType<Label>(), label => label.Text == "Referred Player:");
                    // The dialog shows a balance of 25.00, so 90 is refused with "Not enough
                    // money." while 20 is accepted and closes the dialog.
                    Assert.Equal("25.00", dialog.Controls.Find("userBalanceValue", false).Single().Text);
                    dialog.Controls.Find("amountEdit", false).Single().Text = "90";
                    ok.PerformClick();
                    dialog.Controls.Find("amountEdit", false).Single().Text = "20";
                    ok.PerformClick();
                    UiSteps.PumpUntil(() => dialog.IsDisposed);
                });
                // Only the refused amount raised a message box.
                Assert.Equal(new[] { "Not enough money." }, messages);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Simulator_strategy_adjustments_of_the_cashier_folder_link_each_adjustment_to_its_strategy_s_explorer()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(n => n.Title == "Cashier").Children.Single(n => n.Title == "Simulator strategy adjustments");
                ReportContext report = await manager.OpenReport(node.Report, explorer);
                // This report sends a TAdjustmentListFilter.
                Assert.IsType<TAdjustmentListFilter>(report.GetTransportFilter());
                Assert.True((await report.LoadAsync()).IsLoaded);
                BLBase row = Assert.Single(report.Rows);
                object strategy = report.Columns.Single(c => c.Name == "Strategy").GetValue(row);
                Assert.Equal("Tight aggressive", strategy.ToString());
                // The Strategy cell carries an Explorer property naming SimulatorStrategyExplorer,
                // which links the adjustment to that strategy's explorer.
                Assert.Equal("SimulatorStrategyExplorer", strategy.GetType().GetProperty("Explorer").GetValue(strategy));
                Assert.Equal(100m, ((Money)report.Columns.Single(c => c.Name == "Amount").GetValue(row)).Value);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
