/*
 * Exercises the Casino games folder of the Server Explorer against the fixture's game server: its
 * lists and their actions, the parameter forms and the wizards they save through, statistics
 * windows, history and round grids, and the machine creation form. Run logs in, opens a report by
 * its title, selects the first row, and passes the report and row to the test's steps on the UI
 * thread, logging out afterwards whatever happens. SaveParameters drives a parameters form through
 * Save and then takes the wizard that Save used from the Save delegate's target, so the tests can
 * check what was sent. Get reads members of internal types by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The "Games list" of the Server Explorer's "Casino games" folder against the server stand-in,
    /// which holds one casino game, its parameters and its statistics.
    /// </summary>
    public class GamesListTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public GamesListTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Reads a public property by name; a missing property makes GetProperty return null and
        /// the call throw.
        /// </summary>
        private static object Get(object obj, string property)
        {
            return obj.GetType().GetProperty(property).GetValue(obj);
        }

        /// <summary>
        /// Tests that work on a listed row go through Run. Their steps see the report with its
        /// first row already selected, because actions and the default action act on the selection.
        /// </summary>
        private async Task Run(string title, Action<ReportContext, BLBase> steps)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode folder = explorer.Tree.Single(node => node.Title == "Casino games");
                ReportContext report = await manager.OpenReport(folder.Children.Single(node => node.Title == title).Report, explorer);
                // The first loaded row; a report with no rows fails here with an index error.
                BLBase row = report.Rows[0];
                report.Select(new[] { row });
                // The steps run on the UI thread because they open forms and pump messages.
                UiSteps.OnUiThread(() => steps(report, row));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// Opens the selected row's parameters with the default action (in EUR, the currency of the
        /// stand-in's game and room bank wallet), sets the payout and saves:
        /// the wizard that Save sends, taken from it.
        /// </summary>
        private static object SaveParameters(ReportContext report, string formText, double payout, double newPayout)
        {
            // The default action opens the form without blocking, so the form is polled for among
            // the open forms by its caption.
            report.RunDefaultAction();
            Form form = null;
            UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == formText)) != null);
            // Some control on the form shows EUR, the currency of the game and of the room bank
            // wallet.
            Assert.Contains("EUR", UiSteps.All(form).Select(control => control.Text));
            // The payout shown must equal the expected value before it is changed through the game
            // math control's property.
            object gameMath = Get(form, "GameMathSettingsControl");
            Assert.Equal(payout, Get(gameMath, "PayoutPercent"));
            gameMath.GetType().GetProperty("PayoutPercent").SetValue(gameMath, newPayout);
            // The Save delegate is taken before the click so that its target, which holds the
            // wizard, can be searched afterwards.
            var save = (Action)Get(form, "Save");
            UiSteps.All(form).OfType<Button>().Single(button => button.Text == "Save").PerformClick();
            // Saving either disposes or hides the form.
            UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
            // The wizard is the one public field of Save's target whose type name ends in Wizard;
            // Single fails if there is none or more than one.
            object wizard = save.Target.GetType().GetFields().Select(field => field.GetValue(save.Target)).Single(value => value?.GetType().Name.EndsWith("Wizard") == true);
            // The wizard carries the new payout: 80 for the game, 85 for the room.
            Assert.Equal(newPayout, Get(Get(wizard, "GameMath"), "PayoutPercent"));
            return wizard;
        }

        [Fact]
        public async Task Game_parameters_form_shows_the_game_s_parameters_and_saves_the_user_s_payout()
        {
            await Run("Games list", (report, game) =>
            {
                // The games list's transport filter must carry wallets.
                Assert.NotNull(((TGamesListFilter)report.GetTransportFilter()).wallets);
                Assert.Equal("Roulette", Get(game, "Caption"));
                // The list shows the payout as text, 95.5, while the parameters form starts from
                // 95.0 in its game math.
                Assert.Equal("95.5", Get(game, "PayoutPercent"));
                Assert.Equal("EUR", Get(game, "CurrencyCode"));
                report.RunDefaultAction();
                Form form = null;
                UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Roulette Game Parameters")) != null);
                // The bank amount of 1000 and the total jackpots of 2.0 are read from the form's
                // controls, and the jackpot total also appears as label text.
                Assert.Equal(1000m, Get(Get(form, "AutocontrolControl"), "BankAmount"));
                Assert.Equal(2.0, Get(Get(form, "JackpotsSettingsControl"), "TotalJackpots"));
                Assert.Contains(" + Total Jackpot % = 2.0", UiSteps.All(form).Select(control => control.Text));
                // This form is closed without saving; SaveParameters then opens a new one with the
                // default action.
                form.Close();

                object wizard = SaveParameters(report, "Roulette Game Parameters", 95.0, 80.0);
                // The jackpot percentage loaded with the parameters goes out unchanged with the
                // wizard.
                Assert.Equal(2.0, Get(Get(wizard, "Jackpots"), "JackpotsPercent"));
            });
        }

        [Fact]
        public async Task Game_room_is_listed_enabled_only_while_disabled_its_parameters_are_saved_and_it_reloads_enabled()
        {
            await Run("Game rooms list", (report, room) =>
            {
                // The room starts inactive with 5 machines, so enabling is offered and disabling
                // is not.
                Assert.Equal(new object[] { "Red room", "Roulette", false, 5 }, new[] { "Name", "GameName", "Active", "MachinesCount" }.Select(column => Get(room, column)));
                IAction Action(string caption) => report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
                Assert.Equal(ActionState.Enabled, report.GetActionState(Action("Enable game room")));
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Disable game room")));

                // The room's parameters form is titled with the room's name, and its wizard
                // carries that name.
                object wizard = SaveParameters(report, "Red room Room Parameters", 90.0, 85.0);
                Assert.Equal("Red room", Get(wizard, "Name"));

                // The row now in the report is selected, so the action runs on the current object
                // and not on the one selected at the start.
                report.Select(new[] { report.Rows.Single() });
                report.RunAction(Action("Enable game room"));
                // Pumps until the row in the report shows the room as active.
                UiSteps.PumpUntil(() => (bool)Get(report.Rows.Single(), "Active"));
            });
        }

        /// <summary>
        /// Each case names the list, its statistics action, and the record count and last period
        /// day that the fixture's server returns for it.
        /// </summary>
        [Theory]
        [InlineData("Games list", "View game statistics", 1, 14)]
        [InlineData("Game rooms list", "View game room statistics", 3, 10)]
        [InlineData("Game machines list", "View game machine statistics", 4, 12)]
        [InlineData("Casino game sessions", "View game session statistics", 2, 3)]
        public async Task Statistics_of_a_game_room_machine_or_session_show_the_server_s_period_and_records(string title, string caption, int records, int lastDay)
        {
            await Run(title, (report, row) =>
            {
                report.RunAction(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption));
                Form form = null;
                // The statistics window is found by its caption, which is the same in all four
                // cases.
                UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Roulette statistics")) != null);
                // The statistics are the object shown in the window's property grid.
                object statistics = UiSteps.All(form).OfType<PropertyGrid>().Single().SelectedObject;
                Assert.Equal(records, Get(statistics, "Records"));
                // Only the day of the period's end is compared.
                Assert.Equal(lastDay, ((DateTime)Get(statistics, "PeriodTo")).Day);
                form.Close();
            });
        }

        [Fact]
        public async Task Game_machine_created_from_the_server_tree_is_refused_without_a_name_and_sent_with_one()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // Machine creation is an action of the Server Explorer itself, not of a listed
                // row, so no report is opened.
                IAction create = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Create casino game machine");
                UiSteps.OnUiThread(() =>
                {
                    // Message boxes are answered OK and their texts kept, so the validation
                    // message can be checked without a user.
                    List<string> boxes = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    create.Call(new ActionArgs(explorer));
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Create casino game machine");
                    List<Control> controls = UiSteps.All(form).ToList();
                    // An editor is the control listed right after its caption label.
                    Control Editor(string caption) => controls[controls.IndexOf(controls.Single(control => control.Text == caption)) + 1];
                    Button save = controls.OfType<Button>().Single(button => button.Text == "Save");
                    // Saving with no name is refused with one message and leaves the form open.
                    save.PerformClick();
                    UiSteps.PumpUntil(() => boxes.Count == 1);
                    Assert.Equal("Game Machine Name can't be empty.", boxes[0]);

                    // The second save carries a name and a coin value, and the form closes.
                    Editor("Game machine name").Text = "Lucky 7";
                    Editor("Coin value").Text = "0.5";
                    save.PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                });
                // The stored machine is read back with an empty filter and found by the name typed
                // in.
                var filter = new TSlotMachineListFilter();
                AsyncCallEventArgs machines = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_SLOT_MACHINE_LIST, admin, new object[] { filter }, null);
                TSlotMachine machine = machines.Objects.OfType<TSlotMachine>().Single(m => m.name == "Lucky 7");
                // Game, face, payout and active state were not typed into the form; the server
                // holds these values for the new machine.
                Assert.Equal(new object[] { "Roulette", "default", "0.5", 82.0, false }, new object[] { machine.gameName, machine.face, machine.coinValue.value.value, machine.payoutPercent, machine.active });
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// The machine as "Edit game machine" sends it back: read from the server's machine, saved
        /// unchanged.
        /// </summary>
        private async Task<TSlotMachine> Resent(TSlotMachine machine)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                Assembly reports = typeof(ServerExplorerDescriptor).Assembly;
                const string folder = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.";
                // Builds the internal edit type from the server's machine, then the new-machine
                // type from that. CreateTransport gives what Save would send when nothing was
                // changed.
                object read = Activator.CreateInstance(reports.GetType(folder + "BLGameMachine"), machine, admin);
                return ((ITransportable<TSlotMachine>)Activator.CreateInstance(reports.GetType(folder + "BLNewGameMachine"), read)).CreateTransport();
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Game_machine_saved_unchanged_sends_its_bot_creator_s_nickname_as_the_server_sent_it()
        {
            // The creator carries a GUID, a nickname and a user type, but no login.
            var bot = new TGamer { guid = new TGuid { value = "00000000000000000000000000000501" }, nickname = "RiverBot", userType = new TGuid { value = "00000000000000000000000000000005" } };
            TSlotMachine sent = await Resent(new TSlotMachine { guid = new TGuid { value = "0000000000000000000000000000c5c1" }, name = "Slot 1", creator = bot });
            // The creator's nickname must come back exactly as the server sent it.
            Assert.Equal("RiverBot", sent.creator.nickname);
        }

        [Fact]
        public async Task Game_machine_saved_unchanged_sends_its_holder_s_user_id_as_the_server_sent_it()
        {
            // The holder carries a login, a nickname and a user id.
            var alice = new TGamer { login = "alice", nickname = "alice", userId = new TGuid { value = "00000000000000000000000000005911" } };
            TSlotMachine sent = await Resent(new TSlotMachine { guid = new TGuid { value = "0000000000000000000000000000c5c1" }, name = "Slot 1", holder = alice });
            // The user id is read with ?., so a dropped id fails the equality check instead of
            // throwing.
            Assert.Equal("00000000000000000000000000005911", sent.holder.userId?.value);
        }

        [Fact]
        public async Task Default_game_machine_setting_is_edited_in_the_properties_window_and_switched_off()
        {
            await Run("Default game machine settings", (report, setting) =>
            {
                // The payout is a double and the coin value a decimal, so the expected values are
                // written as 82.0 and 0.1m to compare equal.
                Assert.Equal(new object[] { "Roulette", 82.0, 0.1m, true }, new[] { "GameName", "PayoutPercent", "CoinValue", "Enabled" }.Select(column => Get(setting, column)));
                report.RunDefaultAction();
                Form editor = null;
                // The properties window is recognised by the property grid it contains.
                UiSteps.PumpUntil(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Controls.OfType<PropertyGrid>().Any())) != null);
                // The payout is set on the object shown in the grid. The row changes only after
                // the dialog ends with OK, which the pump below waits for.
                object copy = editor.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                copy.GetType().GetProperty("PayoutPercent").SetValue(copy, 90.0);
                // Setting DialogResult before Close ends the window as if OK had been pressed.
                editor.DialogResult = DialogResult.OK;
                editor.Close();
                UiSteps.PumpUntil(() => (double)Get(report.Rows.Single(), "PayoutPercent") == 90.0);

                // Enable/Disable switches the setting off; the payout edited earlier and the coin
                // value stay as they were.
                report.RunAction(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Enable/Disable"));
                UiSteps.PumpUntil(() => !(bool)Get(report.Rows.Single(), "Enabled"));
                Assert.Equal(new object[] { 90.0, 0.1m }, new[] { "PayoutPercent", "CoinValue" }.Select(column => Get(report.Rows.Single(), column)));
            });
        }

        [Fact]
        public async Task Chat_messages_history_shows_the_messages_and_sends_the_senders_typed()
        {
            await Run("Chat messages history", (report, message) =>
            {
                Assert.Equal(new object[] { "default", "Roulette lobby", "ann" }, new[] { "Face", "ChannelName", "Sender" }.Select(column => Get(message, column)?.ToString()));
                // Nicknames are typed separated by bars, with spaces and a trailing bar. The
                // transport filter trims them and drops the empty entry, leaving two.
                report.CurrentFilter.GetType().GetProperty("Sender").SetValue(report.CurrentFilter, "ann | bob|");
                Assert.Equal(new[] { "ann", "bob" }, ((TSlotChatMessageFilter)report.GetTransportFilter()).senderNicknames);
            });
        }

        [Fact]
        public async Task Casino_games_balance_shows_the_period_s_balance_in_the_chosen_wallet()
        {
            await Run("Casino games balance", (report, balance) =>
            {
                // The balance report's transport filter must name a wallet and a period.
                var filter = (TAccountingFilter)report.GetTransportFilter();
                Assert.NotNull(filter.wallet);
                Assert.NotNull(filter.reportPeriod);
                Assert.Equal(new object[] { "Revenue", "Bets and wins", 1000m, 1180m },
                    new[] { "RevenueGroup", "ExpenseOrRevenue", "OpeningBalance", "ClosingBalance" }.Select(column => Get(balance, column) is Money money ? money.Value : Get(balance, column)));
            });
        }

        [Fact]
        public async Task Game_machine_s_test_mode_is_switched_it_reloads_disabled_and_its_history_listed()
        {
            await Run("Game machines list", (report, machine) =>
            {
                Assert.Equal(new object[] { "Slot 1", "Roulette", false }, new[] { "MachineName", "GameName", "TestMode" }.Select(column => Get(machine, column)));
                // After each action the row is looked up by the machine's GUID, so the check reads
                // the row the report holds at that moment.
                report.RunAction(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Test mode on/off"));
                UiSteps.PumpUntil(() => (bool)Get(report.Rows.Single(row => row.Guid.Equals(machine.Guid)), "TestMode"));
                // The current row is selected again before the next action runs.
                report.Select(new[] { report.Rows.Single(row => row.Guid.Equals(machine.Guid)) });
                report.RunAction(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Enable/Disable"));
                UiSteps.PumpUntil(() => !(bool)Get(report.Rows.Single(row => row.Guid.Equals(machine.Guid)), "Enabled"));

                // The history grid is built straight from the machine row, and its filter holds
                // only that machine's GUID.
                var history = new ReportGridContext(new GameMachineHistoryDescriptor(), report.CurrentServer, machine);
                Assert.Equal(machine.Guid.GetGuid().value, Assert.Single(((TGameMachineAuditLogFilter)history.GetTransportFilter()).machineGuids).value);
                // Loading completes by pumping messages on this UI thread until the task is done.
                Task load = history.LoadAsync();
                UiSteps.PumpUntil(() => load.IsCompleted);
                BLBase change = Assert.Single(history.Rows);
                // The one history entry names its initiator and a description of the change.
                Assert.Equal(new object[] { "admin", "Coin value changed" }, new[] { "Initiator", "Description" }.Select(column => Get(change, column)));
            });
        }

        [Fact]
        public async Task Casino_game_session_lists_its_rounds_and_shows_its_details()
        {
            await Run("Casino game sessions", (report, session) =>
            {
                // The sessions filter must carry a date period.
                Assert.NotNull(((TGameSessionFilter)report.GetTransportFilter()).datePeriod);
                Assert.Equal(new object[] { "ann", "Roulette", "Slot 1", 2L }, new[] { "Player", "Game", "GameMachine", "GameCount" }.Select(column => Get(session, column)));
                // The rounds grid is built for the selected session and loaded the same way as the
                // history grid.
                var rounds = new ReportGridContext(new GameRoundDescriptor(), report.CurrentServer, session);
                Task load = rounds.LoadAsync();
                UiSteps.PumpUntil(() => load.IsCompleted);
                // The session's two rounds are listed in order, numbered 1 and 2.
                Assert.Equal(new[] { 1, 2 }, rounds.Rows.Select(round => (int)Get(round, "Number")));
                // The second round's start and finish times are compared exactly; they are thirty
                // seconds apart.
                Assert.Equal(new object[] { new DateTime(2026, 12, 3, 18, 1, 0), new DateTime(2026, 12, 3, 18, 1, 30) }, new[] { "StartDate", "FinishDate" }.Select(column => Get(rounds.Rows[1], column)));

                report.RunDefaultAction();
                Form details = null;
                // The details window is the form whose property grid shows the session row itself.
                UiSteps.PumpUntil(() => (details = Application.OpenForms.Cast<Form>().FirstOrDefault(form => UiSteps.All(form).OfType<PropertyGrid>().Any(grid => grid.SelectedObject == session))) != null);
                details.Close();
            });
        }
    }
}
