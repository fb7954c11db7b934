/*
 * Tests the bot, affiliate, agent and strategy explorers by loading an explorer's root report for
 * one id, or opening its reports through a ControllersManager, and checking cells and action
 * states. OpenRoot loads the root report filtered to one id, requires exactly that row and selects
 * it so actions can be judged; Cell reads a column of a report's only row. Actions that open modal
 * dialogs are answered by a WinForms timer that ticks inside the dialog's message loop while
 * RunAction blocks, then the report is reloaded until the server shows the change. Types not
 * exposed to the tests are reached by reflection from the reports assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Agents
{
    /// <summary>
    /// The bot, affiliate and agent explorers as their links open them, against the server stand-in
    /// (bots and affiliates of data.json).
    /// </summary>
    public class UserExplorersTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Ids of the bots, affiliates, agents and pending agent opened below; the strategy id is
        /// built inside its own test.
        /// </summary>
        private static readonly BLBaseGUID RiverBot = new BLBaseGUID("00000000000000000000000000000501");
        private static readonly BLBaseGUID FoldBot = new BLBaseGUID("00000000000000000000000000000502");
        private static readonly BLBaseGUID NorthPartner = new BLBaseGUID("00000000000000000000000000000601");
        private static readonly BLBaseGUID SouthPartner = new BLBaseGUID("00000000000000000000000000000602");
        private static readonly BLBaseGUID EastAgent = new BLBaseGUID("00000000000000000000000000000701");
        private static readonly BLBaseGUID NewAgent = new BLBaseGUID("00000000000000000000000000000703");

        private readonly GameServerFixture gameServer;

        public UserExplorersTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Builds the root report itself and gives its filter the single id before loading.
        /// </summary>
        private static async Task<ReportGridContext> OpenRoot(ExplorerDescriptor explorer, IServer server, BLBaseGUID id)
        {
            var root = new ReportGridContext(explorer.RootReport, server);
            ((IGUIDListFilter)root.CurrentFilter).Ids = new BLGUIDList { id };
            var loaded = await root.LoadAsync();
            // On failure, the load error is passed as the assertion message.
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase row = Assert.Single(root.Rows);
            // The only row must be the requested user, not just any one row.
            Assert.Equal(id, row.Guid);
            // Action states follow the selection, so the row is selected before it is returned.
            root.Select(new[] { row });
            return root;
        }

        /// <summary>
        /// Single throws unless the report has exactly one row and exactly one column with that
        /// name.
        /// </summary>
        private static object Cell(ReportContext report, string column)
        {
            return report.Columns.Single(c => c.Name == column).GetValue(report.Rows.Single());
        }

        [Fact]
        public async Task Explorer_opened_by_name_shows_the_bot_and_offers_lock_only_when_online_and_unlock_only_when_locked()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("BotExplorer");

            // RiverBot is expected online and FoldBot not, and the expected names, places and
            // action states switch on that.
            foreach (var bot in new[] { RiverBot, FoldBot })
            {
                var root = await OpenRoot(explorer, server, bot);
                BLBase row = root.Rows.Single();
                // All actions of the tree are compared with a two-element array, so the tree must
                // hold exactly two actions. The first is enabled for the online bot and the second
                // for the other one.
                var states = explorer.ActionTree.OfType<IAction>().Select(root.GetActionState).ToArray();
                var online = bot.Equals(RiverBot);
                Assert.Equal(online ? "RiverBot" : "FoldBot", root.Columns.Single(c => c.Name == "Nickname").GetValue(row).ToString());
                // PersonalData is compared without ToString, so the cell itself must be that
                // string.
                Assert.Equal(online ? "Latvia, Riga" : "Norway, Oslo", root.Columns.Single(c => c.Name == "PersonalData").GetValue(row));
                Assert.Equal(online ? new[] { ActionState.Enabled, ActionState.Disabled } : new[] { ActionState.Disabled, ActionState.Enabled }, states);
            }
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Bot_explorer_opens_the_bots_hands_at_the_table_of_the_poker_session_selected_with_their_strategy_and_detailed_history()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("BotExplorer"), server, new BLGUID(RiverBot, server));

            // Poker hands opens under the Poker sessions node; the test then reads the sessions
            // report from the manager's controllers.
            ReportContext hands = await ReportSteps.OpenReport(manager, explorer, "Poker sessions", "Poker hands");
            Assert.Equal("Pine", Cell(manager.Controllers.Single(report => report.Descriptor.Title == "Poker sessions"), "TableName"));
            // The hands filter must carry the game session id of the session shown, compared as a
            // BLBaseGUID built from the same two parts.
            Assert.Equal(new BLBaseGUID(0L, 0x532), new BLBaseGUID(((TBotPokerHandFilter)hands.GetTransportFilter()).gameSessionGuid));
            // Hand numbers are compared as boxed longs, in row order.
            Assert.Equal(new object[] { 8901L, 8902L }, hands.Rows.Select(row => ReportCells.Cell(hands, row, "HandNumber")));
            var strategy = (IExplorerLink)ReportCells.Cell(hands, hands.Rows[0], "Strategy");
            // The Strategy cell is an explorer link naming the explorer to open and the id to open
            // it for.
            Assert.Equal(("SimulatorStrategyExplorer", new BLBaseGUID(0L, 0x521)), (strategy.Explorer, new BLBaseGUID(strategy.Guid)));
            // Only the first hand is selected before the detailed history action is checked.
            hands.Select(hands.Rows.Take(1));
            Assert.Equal(ActionState.Enabled, hands.GetActionState(ReportSteps.Action(hands, "View detailed hand history")));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Affiliate_explorer_shows_the_affiliate_with_chargebacks_as_a_loss_its_email_settings_lock_or_unlock_by_status_and_sets_its_alias()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("WebmasterExplorer");

            ReportGridContext north = await OpenRoot(explorer, server, NorthPartner);
            Assert.Equal("North", Cell(north, "Alias"));
            Assert.Equal(-15m, ((Money)Cell(north, "Chargebacks")).Value);
            Assert.Equal(310m, ((Money)Cell(north, "Total")).Value);
            // The first two actions of the explorer are lock and unlock, in that order. The north
            // affiliate gets the first enabled and the second disabled, and the south one the
            // reverse.
            var lockUnlock = explorer.ActionTree.OfType<IAction>().Take(2).ToList();
            Assert.Equal(new[] { ActionState.Enabled, ActionState.Disabled }, lockUnlock.Select(north.GetActionState).ToArray());

            // The first report descriptor of the explorer is loaded with the north row as its
            // object; this is the email settings report.
            var mail = new ReportGridContext(explorer.ReportTree.OfType<ReportDescriptor>().First(), server, north.Rows.Single());
            Assert.True((await mail.LoadAsync()).IsLoaded);
            // Here the transport filter is a bare TGuid array, not a filter class.
            Assert.Equal(NorthPartner, new BLBaseGUID(((TGuid[])mail.GetTransportFilter()).Single()));
            Assert.Equal("north-partner", Cell(mail, "Account"));
            Assert.Equal(true, Cell(mail, "MassSending"));
            mail.Select(mail.Rows);
            Assert.Equal(ActionState.Enabled, mail.GetActionState(mail.Descriptor.ActionTree.OfType<IAction>().Single()));

            ReportGridContext south = await OpenRoot(explorer, server, SouthPartner);
            // The south affiliate shows no referring affiliates, so the cell is null.
            Assert.Null(Cell(south, "ReferrerWebmasters"));
            Assert.Equal(new[] { ActionState.Disabled, ActionState.Enabled }, lockUnlock.Select(south.GetActionState).ToArray());

            // Set alias: the dialog offers the login when there is no alias; the typed alias is sent trimmed.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string offered = null;
            // A WinForms timer ticks through the message loop of the modal dialog while RunAction
            // blocks, checking every 50 ms for the dialog.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Only a shown modal alias dialog is handled; ticks before it opens return at
                // once.
                var dialog = Application.OpenForms.OfType<SetAliasDialogForm>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                // Stopped first, so the dialog is answered only once.
                timer.Stop();
                offered = dialog.EditText;
                // The alias is typed with surrounding spaces so the saved alias proves it was
                // trimmed.
                dialog.EditText = "  Southy ";
                // Setting DialogResult closes the modal dialog, which lets RunAction return.
                dialog.DialogResult = DialogResult.OK;
            };
            timer.Start();
            south.RunAction(explorer.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Set alias"));
            timer.Dispose();
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Assert.Equal("south-partner", offered);
            // The alias is saved asynchronously, so the report is reloaded up to 40 times at 50 ms
            // (about two seconds). The assertion after the loop fails if it never arrives.
            for (int i = 0; i < 40 && !"Southy".Equals(Cell(south, "Alias")); i++)
            {
                await Task.Delay(50);
                await south.LoadAsync();
            }
            Assert.Equal("Southy", Cell(south, "Alias"));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Affiliate_percents_show_the_affiliate_s_programs_and_their_change_refuses_a_wrong_value_then_sends_it()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("WebmasterExplorer"), server, new BLGUID(NorthPartner, server));
                ReportContext percents = await manager.OpenReport(explorer.Tree.Single(n => n.Title == "Affiliate percents").Report, explorer);
                object Column(BLBase row, string name) => percents.Columns.Single(c => c.Name == name).GetValue(row);
                // Rows come in a fixed order: rake first, then the per-depositor parameter.
                Assert.Equal("Rake, %", Column(percents.Rows[0], "Parameter"));
                Assert.StartsWith("Per depositor, ", (string)Column(percents.Rows[1], "Parameter"));
                // Percents are boxed decimals, so the expected values are decimal literals.
                Assert.Equal(new object[] { 25m, 10m }, percents.Rows.Select(row => Column(row, "Percent")).ToArray());
                percents.Select(new[] { percents.Rows[0] });
                // The change action is taken from the report's GetActions, not from the explorer's
                // action tree.
                IAction change = percents.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Change percents");
                Assert.Equal(ActionState.Enabled, percents.GetActionState(change));
                List<string> messages = null;
                UiSteps.OnUiThread(() =>
                {
                    messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    percents.RunAction(change);
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "PercentsForm");
                    // The value editors are created once the percents load, and value1 existing
                    // means both are there.
                    UiSteps.PumpUntil(() => form.Controls.ContainsKey("value1"));
                    Control rake = form.Controls["value0"];
                    Assert.Equal("25", rake.Text);
                    Button ok = form.Controls.OfType<Button>().Single(button => button.Text == "OK");
                    // An invalid value raises one message box, answered OK, and the form stays
                    // open.
                    rake.Text = "25,5x";
                    ok.PerformClick();
                    Assert.False(form.IsDisposed);
                    // A valid value then saves, and the form closes.
                    rake.Text = "30,5";
                    ok.PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed);
                });
                // Exactly one message, for the invalid rake value, and none after the valid one.
                Assert.Equal(new[] { "The value of Rake, % is not valid." }, messages);
            }
            finally
            {
                await ServerManager.Instance.Logout(server);
            }
        }

        [Fact]
        public async Task Affiliate_referred_players_show_each_player_s_campaign_and_offer_activate_for_a_disabled_link_and_deactivate_for_an_enabled_one()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("WebmasterExplorer"), server, new BLGUID(NorthPartner, server));
                ReportContext players = await manager.OpenReport(
                    explorer.Tree.Single(n => n.Title == "Referring").Children.Single(n => n.Title == "Referred players").Report, explorer);
                // Referred players are asked for by an id list holding the affiliate's id.
                Assert.Equal(NorthPartner, new BLBaseGUID(((TIdListFilter)players.GetTransportFilter()).idList.Single()));
                object Column(BLBase row, string name) => players.Columns.Single(c => c.Name == name).GetValue(row);
                Assert.Equal(new[] { "alice", "bob" }, players.Rows.Select(row => Column(row, "PlayerAccount").ToString()).ToArray());
                Assert.Equal("Spring", Column(players.Rows[0], "CampaignName"));
                Assert.Equal("Revenue share", Column(players.Rows[0], "Program").ToString());
                IAction activate = players.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Activate link");
                IAction deactivate = players.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Deactivate link");
                // The first row, alice, expects activate disabled and deactivate enabled; the
                // second row, bob, expects the reverse.
                foreach (var (row, activateState, deactivateState) in new[] { (0, ActionState.Disabled, ActionState.Enabled), (1, ActionState.Enabled, ActionState.Disabled) })
                {
                    players.Select(new[] { players.Rows[row] });
                    Assert.Equal(new[] { activateState, deactivateState }, new[] { players.GetActionState(activate), players.GetActionState(deactivate) });
                }
            }
            finally
            {
                await ServerManager.Instance.Logout(server);
            }
        }

        [Fact]
        public async Task Agent_explorer_opened_by_name_shows_the_agent_and_its_net_revenue()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportGridContext agent = await OpenRoot(ExplorerRegistry.Instance.GetExplorer("AgentExplorer"), server, EastAgent);
            Assert.Equal("east-agent", Cell(agent, "AgentLogin"));
            Assert.Equal("Eva East", Cell(agent, "FullName"));
            Assert.Equal("Active", Cell(agent, "Status").ToString());
            // NetRevenue is a Money cell, and its decimal value is compared.
            Assert.Equal(120.5m, ((Money)Cell(agent, "NetRevenue")).Value);
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Agent_explorer_activates_a_pending_agent_once_the_user_confirms_and_offers_it_for_pending_agents_only()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("AgentExplorer");
            IAction activate = explorer.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Activate");
            // The active East agent must not be offered Activate, while the pending agent must.
            Assert.Equal(ActionState.Disabled, (await OpenRoot(explorer, server, EastAgent)).GetActionState(activate));
            ReportGridContext agent = await OpenRoot(explorer, server, NewAgent);
            Assert.Equal("Pending", Cell(agent, "Status").ToString());
            Assert.Equal(ActionState.Enabled, agent.GetActionState(activate));

            // Same pattern as the alias dialog: no WinForms context is installed, and a timer
            // answers the confirmation while RunAction blocks.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The confirmation box is found by its type name and confirmed with Yes, so the
                // activation goes ahead.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return;
                timer.Stop();
                box.DialogResult = DialogResult.Yes;
            };
            timer.Start();
            agent.RunAction(activate);
            timer.Dispose();
            WindowsFormsSynchronizationContext.AutoInstall = true;
            // Polls reloads for up to about two seconds until the server reports the agent active.
            for (int i = 0; i < 40 && Cell(agent, "Status").ToString() != "Active"; i++)
            {
                await Task.Delay(50);
                await agent.LoadAsync();
            }
            Assert.Equal("Active", Cell(agent, "Status").ToString());
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Initiator_link_opens_the_explorer_of_the_initiator_s_type_and_hides_itself_for_other_types()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The true argument makes GetType throw if the type is missing, instead of returning
            // null.
            Type linkType = typeof(BLReportBase).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink.InitiatorExplorerLink", true);
            Type initiatorType = typeof(BLReportBase).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.BLInitiator", true);
            // Each initiator type number is paired with the explorer its link must name. An empty
            // name means the link must be hidden.
            foreach (var (type, explorer) in new[] { (1, "PlayerExplorer"), (3, "AgentExplorer"), (4, "WebmasterExplorer"), (6, "ClubExplorer"), (2, "") })
            {
                // Every initiator uses the East agent's id and name; only its type, sent as a
                // BLBaseGUID built from 0 and the number, changes.
                object initiator = Activator.CreateInstance(initiatorType, new TInitiator { guid = EastAgent.CreateTransport(), name = "east-agent", face = "default", type = new BLBaseGUID(0, type).CreateTransport() });
                var link = (LinkValue)Activator.CreateInstance(linkType, initiator, server);
                Assert.Equal(explorer, linkType.GetProperty("Explorer").GetValue(link));
                // Showlink is true exactly when the link names an explorer.
                Assert.Equal(explorer != "", link.Showlink);
            }
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Strategy_explorer_opened_by_name_offers_enable_for_an_inactive_strategy_shows_its_balance_and_adjusts_it()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("SimulatorStrategyExplorer");
            var strategyId = new BLBaseGUID("00000000000000000000000000000521");
            ReportGridContext root = await OpenRoot(explorer, server, strategyId);
            BLBase strategy = root.Rows.Single();
            Assert.Equal("Tight aggressive", Cell(root, "StrategyName"));
            Assert.Equal("Inactive", Cell(root, "Status").ToString());
            // The first two actions are compared; for an inactive strategy the first is enabled
            // and the second disabled.
            var states = explorer.ActionTree.OfType<IAction>().Take(2).Select(root.GetActionState).ToArray();
            Assert.Equal(new[] { ActionState.Enabled, ActionState.Disabled }, states);

            // The first report descriptor of the explorer is loaded with the strategy row as its
            // object; its closing balance is checked.
            var balance = new ReportGridContext(explorer.ReportTree.OfType<ReportDescriptor>().First(), server, strategy);
            Assert.True((await balance.LoadAsync()).IsLoaded);
            Assert.Equal(525m, ((Money)Cell(balance, "ClosingBalance")).Value);

            // The adjustment window is WPF: its view model is driven as the window drives it.
            Type logicType = typeof(BLReportBase).Assembly.GetType(
                "Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.Cashier.SimulatorStrategyAdjustments.SimulatorStrategyAdjustmentActionLogic", true);
            // The action logic is built for the strategy row, and its non-public CreateViewModel
            // is invoked by reflection as the window would call it.
            object logic = Activator.CreateInstance(logicType, strategy);
            var viewModel = (AsyncSaveViewModel)logicType.GetMethod("CreateViewModel", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(logic, null);
            // Load must run before UserNames and Balance are read, since both come from the
            // server.
            await ((IAsyncLoadViewModel)viewModel).Load();
            Assert.Equal("Tight aggressive", viewModel.GetType().GetProperty("UserNames").GetValue(viewModel));
            // Balance is a nullable Money: the first Value unwraps the nullable, the second gives
            // the amount.
            Assert.Equal(525m, ((Money?)viewModel.GetType().GetProperty("Balance").GetValue(viewModel)).Value.Value);
            var closed = new TaskCompletionSource<bool?>();
            // Subscribed before Save runs, so a close raised during the save is not missed.
            viewModel.CloseRequested += result => closed.TrySetResult(result);
            // The amount is set as text, as the window binds it; the minus sign makes it a
            // downward adjustment.
            viewModel.GetType().GetProperty("Amount").SetValue(viewModel, "-25");
            viewModel.SaveCommand.Execute(null);
            // WhenAny returns the close task if it finishes within ten seconds, otherwise the
            // delay, which fails Same.
            Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
            // A true close result means the save succeeded and the window closed with acceptance.
            Assert.True(closed.Task.Result);
            await ServerManager.Instance.Logout(server);
        }
    }
}
