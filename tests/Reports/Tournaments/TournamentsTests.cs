/*
 * Integration tests that log in as the admin to the shared game server and check the tournament,
 * sit'n'go, windfall, rummy and player reports: the rows they load, the transport filters they
 * send and which actions are enabled for a selection. Each test logs in again, opens a root report
 * on one or more runs, and builds child reports (tables, players, actions history) with a loaded
 * run row as their parent. Actions that show a modal dialog are answered by a WinForms timer that
 * polls the open forms, fills the dialog and sets its result, while the action's call waits inside
 * the dialog's modal loop. Failures and server-side changes are observed through static events on
 * SimplifiedServiceCall, which are subscribed just before an action and removed after it so one
 * test's handler does not catch another's calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// IClassFixture gives every test in this class the same GameServerFixture instance, so changes
    /// one test makes on the server (pausing, unregistering, a new password) are not undone by this
    /// class before the next test.
    /// </summary>
    public class TournamentsTests : IClassFixture<GameServerFixture>
    {
        // Tournament runs that data.json holds: a completed, a running and a paused one.
        private static readonly BLBaseGUID SundayMillion = new BLBaseGUID("00000000000000000000000000000101");
        /// <summary>
        /// The sit'n'go run that the tests pause, set a password on, send chat to and unregister a
        /// player from.
        /// </summary>
        private static readonly BLBaseGUID NightlyTurbo = new BLBaseGUID("00000000000000000000000000000102");
        /// <summary>
        /// The paused run: the unpause check selects it, and the rummy history adds it to a
        /// selection to enable cancelling.
        /// </summary>
        private static readonly BLBaseGUID RummyCup = new BLBaseGUID("00000000000000000000000000000104");

        /// <summary>
        /// Only its Url is read, to log in.
        /// </summary>
        private readonly GameServerFixture server;

        public TournamentsTests(GameServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Opens an explorer's root report limited to the given runs, loads it and fails the test
        /// if loading does not finish as loaded. The root filter must implement IGUIDListFilter or
        /// the cast throws.
        /// </summary>
        private static async Task<ReportGridContext> OpenRoot(ExplorerDescriptor explorer, IServer logged, params BLBaseGUID[] runs)
        {
            // A root report is built without a parent row; child reports are built from its rows.
            var root = new ReportGridContext(explorer.RootReport, logged);
            ((IGUIDListFilter)root.CurrentFilter).Ids = new BLGUIDList();
            ((IGUIDListFilter)root.CurrentFilter).Ids.AddRange(runs);
            Assert.True((await root.LoadAsync()).IsLoaded);
            return root;
        }

        /// <summary>
        /// Runs the summary's pause action on the selected run, typing the message for the players
        /// in its dialog; returns the run's name as the dialog's caption shows it.
        /// </summary>
        private static string PauseWithMessage(ReportContext summary, string message)
        {
            // Keeps WinForms from installing its own synchronization context when the dialog's
            // controls are created on this thread, so the test's awaits keep their context; it is
            // switched back on before returning.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string caption = null;
            // A WinForms timer ticks on this thread's message loop; while RunAction waits for the
            // modal dialog, that dialog's loop is what fires these ticks every 50 ms.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Ticks before the dialog appears find no modal form and return, so polling goes
                // on until it is shown.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                // Stopped first so the dialog is filled only once even if another tick is already
                // queued.
                timer.Stop();
                caption = dialog.Text;
                TextBox memo = UiSteps.All(dialog).OfType<TextBox>().Single();
                // The message box for players is expected to accept at most 100 characters, with a
                // label reading "Message for players".
                Assert.Equal(100, memo.MaxLength);
                Assert.Contains(UiSteps.All(dialog), control => control.Text == "Message for players");
                memo.Text = message;
                // Setting DialogResult on a modal form closes it and returns OK to the code that
                // showed it, letting RunAction go on to send the pause.
                dialog.DialogResult = DialogResult.OK;
            };
            AsyncCallEventArgs failed = null;
            EventHandler<AsyncCallEventArgs> onFailure = (sender, e) => failed = e;
            // Subscribed before the action so a failed pause call is recorded in failed instead of
            // going unseen.
            SimplifiedServiceCall.CallFailed += onFailure;
            timer.Start();
            // The action is picked by its caption prefix; Single throws if no action, or more than
            // one, starts with "Pause".
            summary.RunAction(summary.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption().StartsWith("Pause")));
            timer.Dispose();
            // Gives the pause call 300 ms to finish or fail before the failure handler is removed;
            // a failure arriving later is not recorded.
            Thread.Sleep(300);
            SimplifiedServiceCall.CallFailed -= onFailure;
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Assert.Null(failed);
            // The caption is the prefix plus the run's name: from "Pause sit'n'go: Nightly Turbo"
            // the 16-character prefix is cut off, leaving "Nightly Turbo".
            Assert.StartsWith("Pause sit'n'go: ", caption);
            return caption.Substring("Pause sit'n'go: ".Length);
        }

        [Fact]
        public async Task TournamentAndWindfallExplorers_OpenedByName_ShowTheRun_ItsTables_AndItsActions()
        {
            // Each test logs in on its own with the fixture's admin credentials.
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("TournamentExplorer");

            ReportGridContext summary = await OpenRoot(explorer, logged, SundayMillion);

            // Assert.Single fails unless the root returned exactly the one run asked for.
            BLBase run = Assert.Single(summary.Rows);
            Assert.Equal(SundayMillion, run.Guid);
            Assert.Equal("Sunday Million", Cell(summary, run, "TournamentName"));
            Assert.Equal("Completed", Cell(summary, run, "DetailedStatus"));
            Assert.Equal("Visible", Cell(summary, run, "Visibility"));

            // The Tables report is found by its title in the explorer's tree and gets the run row
            // as its parent.
            var tables = new ReportGridContext(explorer.ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Tables"), logged, run);
            await tables.LoadAsync();
            // The tables filter must carry exactly the parent run's id; the ids are compared
            // through their transport values.
            Assert.Equal(SundayMillion.CreateTransport().value, Assert.Single(((TPokerTournamentTableFilter)tables.GetTransportFilter()).tournamentGuids).value);
            // Table names are sorted before comparing, so the order the server returns them in
            // does not matter.
            Assert.Equal(new[] { "Sunday Million #1", "Sunday Million #2" }, tables.Rows.Select(row => Cell(tables, row, "TableName")).OrderBy(name => name));

            // Action states depend on the selection, so the run is selected before they are read.
            summary.Select(new[] { run });
            var actions = summary.Descriptor.ActionTree.OfType<IAction>().ToList();
            // For the completed run only the first and the last of its six actions are expected to
            // be enabled.
            Assert.Equal(new[] { ActionState.Enabled, ActionState.Disabled, ActionState.Disabled, ActionState.Disabled, ActionState.Disabled, ActionState.Enabled }, actions.Select(summary.GetActionState).ToArray());
            ExplorerDescriptor windfall = ExplorerRegistry.Instance.GetExplorer("PokerWindfallExplorer");
            ReportGridContext windfallSummary = await OpenRoot(windfall, logged, SundayMillion);
            // Commas are turned into dots so the check holds whatever decimal separator the
            // culture uses; the total is the sum of the parts in brackets, 10.00 + 1.00 + 0.00 +
            // 0.00 = 11.00.
            Assert.Equal("11.00 (10.00 + 1.00 + 0.00 + 0.00)", Cell(windfallSummary, Assert.Single(windfallSummary.Rows), "BuyInCostDetails")?.ToString().Replace(",", "."));
            var windfallTables = new ReportGridContext(windfall.ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Tables"), logged, run);
            // The windfall tables report is not loaded; its transport filter is read straight from
            // the parent run.
            Assert.Equal(SundayMillion.CreateTransport().value, Assert.Single(((TPokerTournamentTableFilter)windfallTables.GetTransportFilter()).tournamentGuids).value);

            // The run's players: statuses from the server's dictionary, a place only for a finished player,
            // and the unregistered status left out of the default filter.
            var players = new ReportGridContext(windfall.ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Players"), logged, run);
            Assert.True((await players.LoadAsync()).IsLoaded);
            var filter = (TTournamentPlayersFilter)players.GetTransportFilter();
            Assert.Equal(SundayMillion.CreateTransport().value, Assert.Single(filter.tournamentGuids).value);
            // The default players filter sends seven statuses.
            Assert.Equal(7, filter.status.Length);
            Assert.Equal(new[] { "Finished", "Registered", "Unregistered" }, players.Rows.Select(row => Cell(players, row, "Status")).OrderBy(status => status));
            // Single also proves exactly one player of the run is finished, and only that player
            // is expected to have a place.
            BLBase winner = players.Rows.Single(row => (string)Cell(players, row, "Status") == "Finished");
            Assert.Equal("1", Cell(players, winner, "Place")?.ToString());
        }

        [Fact]
        public async Task Summary_StatusesAndVisibility_DecideTheLobbyAndUnpauseActions_AndAnEmptyRootLoadsNothing()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The sit'n'go explorer is opened on two runs at once.
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("SitNGoExplorer");

            ReportGridContext summary = await OpenRoot(explorer, logged, NightlyTurbo, RummyCup);
            // Rows are found by id, since their order in the grid is not checked.
            BLBase run = summary.Rows.Single(row => row.Guid.Equals(NightlyTurbo));
            BLBase paused = summary.Rows.Single(row => row.Guid.Equals(RummyCup));
            Assert.Equal("Running", Cell(summary, run, "DetailedStatus"));
            Assert.Equal("Hidden", Cell(summary, run, "Visibility"));
            // The buy-in shows its total and then its parts: €5.00 + €0.50 = €5.50.
            Assert.Equal("€5.50 (€5.00 + €0.50)", Cell(summary, run, "BuyInCostDetails")?.ToString().Replace(",", "."));
            summary.Select(new[] { run });
            // For the running, hidden run five actions are read; the first and last are expected
            // disabled and the three between enabled.
            Assert.Equal(new[] { ActionState.Disabled, ActionState.Enabled, ActionState.Enabled, ActionState.Enabled, ActionState.Disabled },
                summary.Descriptor.ActionTree.OfType<IAction>().Select(summary.GetActionState).ToArray());
            // The returned name comes from the dialog's caption, so this also checks the dialog
            // names the selected run.
            Assert.Equal("Nightly Turbo", PauseWithMessage(summary, "Back in ten minutes"));
            // The paused row is read from the rows already loaded; no reload is made after the
            // pause.
            Assert.Equal("Paused", Cell(summary, paused, "DetailedStatus"));
            summary.Select(new[] { paused });
            // With the paused run selected, the last action of the tree is expected to be enabled.
            Assert.Equal(ActionState.Enabled, summary.GetActionState(summary.Descriptor.ActionTree.OfType<IAction>().Last()));

            // A root report with no ids in its filter: the filter reports itself as not appliable
            // and loading brings no rows.
            var empty = new ReportGridContext(explorer.RootReport, logged);
            Assert.False(empty.CurrentFilter.IsAppliable());
            await empty.LoadAsync();
            Assert.Empty(empty.Rows);
        }

        [Fact]
        public async Task Password_FollowsThePasswordRule_AndIsSentForTheRun()
        {
            // With true as the second argument an empty password is accepted; the instance built
            // with false fails Validate while its password is still empty.
            var editor = new PasswordEditViewModel(new PasswordService(LocalValidityMasks.Password.RegExpMask), true);
            editor.Password = "river";
            Assert.False(editor.HasErrors);
            // The password mask rejects a value containing a space.
            editor.Password = "two words";
            Assert.True(editor.HasErrors);
            editor.Password = "";
            Assert.False(editor.HasErrors);
            var required = new PasswordEditViewModel(new PasswordService(LocalValidityMasks.Password.RegExpMask), false);
            Assert.False(required.Validate());
            // The same mask rejects a 33-character password.
            Assert.False(new PasswordService(LocalValidityMasks.Password.RegExpMask).IsValid(new string('x', 33)));

            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Sets the password on the running sit'n'go run; Save is expected to report success.
            var service = new ChangeTournamentPasswordService(logged, NightlyTurbo, null) { Password = "river" };
            Assert.True(await service.Save());
        }

        [Fact]
        public async Task RummyLevelsStructuresAndPayoutTables_ListWhatTheServerHolds_AndOnlyAnUnusedStructureIsEditable()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);

            // The levels and the payout tables reports are built from their descriptors directly,
            // without a parent row.
            var structures = new ReportGridContext(new BlindStructuresDescriptor(), logged);
            Assert.True((await structures.LoadAsync()).IsLoaded);
            Assert.Equal(new[] { "Rummy classic levels", "Rummy turbo levels" }, structures.Rows.Select(row => Cell(structures, row, "Name")).OrderBy(name => name));
            IAction edit = structures.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption().StartsWith("Edit"));
            // With one structure selected the edit action is expected enabled, and with the other
            // one disabled.
            structures.Select(new[] { structures.Rows.Single(row => "Rummy turbo levels".Equals(Cell(structures, row, "Name"))) });
            Assert.Equal(ActionState.Enabled, structures.GetActionState(edit));
            structures.Select(new[] { structures.Rows.Single(row => "Rummy classic levels".Equals(Cell(structures, row, "Name"))) });
            Assert.Equal(ActionState.Disabled, structures.GetActionState(edit));

            var payouts = new ReportGridContext(new PayoutTablesDescriptor(), logged);
            Assert.True((await payouts.LoadAsync()).IsLoaded);
            // The server is expected to hold exactly one payout table.
            Assert.Equal("Top three", Cell(payouts, Assert.Single(payouts.Rows), "Name"));
        }

        [Fact]
        public async Task RummyGamesFolder_ListsTheRummySettings_ViewLoadsTheSetting_AndOnlyARunNotOverCanBeCancelled()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The rummy folder is found by title in the server explorer's tree.
            var folder = ExplorerRegistry.Instance.GetExplorer("ServerExplorer").ReportTree.OfType<ReportFolder>().Single(item => item.Title == "Rummy games");
            // Single also requires the rummy folder to contain exactly one subfolder, which holds
            // the sit'n'go list.
            ReportDescriptor sitNGoList = folder.ReportTree.OfType<ReportFolder>().Single().ReportTree.OfType<ReportDescriptor>().Single(item => item.Title == "Rummy sit'n'go");

            var sitNGos = new ReportGridContext(sitNGoList, logged);
            Assert.True((await sitNGos.LoadAsync()).IsLoaded);
            // Each tourney type sent is left-padded with zeros to 32 characters so it can be
            // compared with the full-length id whatever its rendered length.
            Assert.Equal(new[] { "00000000000000000000000000000003" }, ((TTournamentSettingsFilter)sitNGos.GetTransportFilter()).tourneyTypes.Select(type => type.value.PadLeft(32, '0')));
            BLBase duel = sitNGos.Rows.Single(row => "Gin Rummy Duel".Equals(Cell(sitNGos, row, "Name")));
            Assert.Equal("Duels", Cell(sitNGos, duel, "SeriesName"));
            // The status cell holds a TypesSelector; its current item's text is compared.
            Assert.Equal("Active", ((TypesSelector)Cell(sitNGos, duel, "Status")).GetCurrentItemText);
            AsyncCallEventArgs failed = null;
            EventHandler<AsyncCallEventArgs> onFailure = (sender, e) => failed = e;
            // The view action is run with a failure handler attached, so a failed load of the
            // setting fails the test.
            SimplifiedServiceCall.CallFailed += onFailure;
            sitNGos.Select(new[] { duel });
            sitNGos.RunAction(sitNGoList.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "View sit'n'go"));
            SimplifiedServiceCall.CallFailed -= onFailure;
            Assert.Null(failed);

            // The history report sits directly in the rummy folder, not in its subfolder.
            var history = new ReportGridContext(folder.ReportTree.OfType<ReportDescriptor>().Single(item => item.Title == "Rummy tournaments history"), logged);
            Assert.True((await history.LoadAsync()).IsLoaded);
            IAction cancel = history.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Cancel tournament");
            // With only the completed run selected cancelling is expected disabled; adding the
            // paused run to the selection is expected to enable it.
            history.Select(history.Rows.Where(row => row.Guid.Equals(SundayMillion)));
            Assert.Equal(ActionState.Disabled, history.GetActionState(cancel));
            history.Select(history.Rows.Where(row => row.Guid.Equals(SundayMillion) || row.Guid.Equals(RummyCup)));
            Assert.Equal(ActionState.Enabled, history.GetActionState(cancel));
        }
   
        [Fact]
        public async Task ActionsHistory_ShowsEachAmountByPocket_ATicketRegistrationByTicket_ForTheRunsOfEachExplorer()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The summary's single row is the parent for the actions history of both explorers.
            ReportGridContext summary = await OpenRoot(ExplorerRegistry.Instance.GetExplorer("TournamentExplorer"), logged, SundayMillion);
            // The same checks run against the tournament and the sit'n'go explorer's actions
            // history.
            foreach (var explorer in new[] { "TournamentExplorer", "SitNGoExplorer" })
            {
                var actions = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer(explorer).ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Actions history"), logged, summary.Rows.Single());
                Assert.True((await actions.LoadAsync()).IsLoaded);
                Assert.Equal(SundayMillion.CreateTransport().value, Assert.Single(((TTournamentActionsHistoryFilter)actions.GetTransportFilter()).tournamentGuids).value);
                // The row paid in money is found by its player login; Single fails if that login
                // has more than one action.
                BLBase cash = actions.Rows.Single(row => Cell(actions, row, "PlayerLogin").ToString() == "carol");
                Assert.Equal("Registration", Cell(actions, cash, "OperationType").ToString());
                // Runs of spaces are collapsed to one and commas turned into dots before
                // comparing, so column padding and culture do not matter.
                Assert.Equal("€10.00 + €1.00 BM", Regex.Replace(Cell(actions, cash, "Amount").ToString().Replace(",", "."), " +", " "));
                // Single also proves the history holds exactly one other action, the one paid by
                // ticket.
                var ticket = (ISummableValuesContainer)Cell(actions, actions.Rows.Single(row => row != cash), "Amount");
                Assert.Equal(" by ticket", ticket.ToString().Replace(",", "."));
                // That amount is expected to hold one summable value of the ticket type.
                Assert.Equal(SummableValueType.Ticket, ((SummableValue)Assert.Single(ticket.Values)).Type);
            }

            // The windfall explorer's actions history on the same run is expected to have one
            // action.
            var windfall = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("PokerWindfallExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Actions history"), logged, summary.Rows.Single());
            Assert.True((await windfall.LoadAsync()).IsLoaded);
            Assert.Equal("€5.00 TM", Cell(windfall, Assert.Single(windfall.Rows), "Amount").ToString().Replace(",", "."));
        }
   
        [Fact]
        public async Task PauseAll_FromTheServerTree_AsksTheMessageForPlayers_AndSendsThePauseOnlyOnOk()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // An explorer context on the server explorer with no parent object; the action's state
            // is checked against it directly.
            var explorer = new ExplorerContext(ExplorerRegistry.Instance.GetExplorer("ServerExplorer"), logged, null);
            IAction pauseAll = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Pause ALL tournaments");
            Assert.Equal(ActionState.Enabled, pauseAll.CheckActionState(new ActionArgs(explorer)));
            // Cancel is answered first, then OK, with a fresh change list and handler each time.
            foreach (var answer in new[] { DialogResult.Cancel, DialogResult.OK })
            {
                var calls = new List<Type>();
                // Collects the types of every change notification the calls raise, to count them.
                EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => calls.AddRange(e.Types);
                SimplifiedServiceCall.ObjectsChanged += onChanged;
                string caption = null;
                List<string> shown = null;
                // The dialog and its timer need a thread with a message loop.
                UiSteps.OnUiThread(() =>
                {
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (sender, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        caption = dialog.Text;
                        shown = UiSteps.All(dialog).Select(control => control.Text).ToList();
                        TextBox memo = UiSteps.All(dialog).OfType<TextBox>().Single();
                        Assert.Equal(100, memo.MaxLength);
                        memo.Text = "Server maintenance";
                        dialog.DialogResult = answer;
                    };
                    timer.Start();
                    pauseAll.Call(new ActionArgs(explorer));
                    // Pumps until the dialog was seen and the expected number of change
                    // notifications arrived: one after Cancel, two after OK.
                    UiSteps.PumpUntil(() => caption != null && calls.Count == (answer == DialogResult.OK ? 2 : 1));
                    timer.Dispose();
                });
                // Removed before asserting, so a failing assert leaves no handler attached to the
                // static event.
                SimplifiedServiceCall.ObjectsChanged -= onChanged;
                Assert.Equal("Pause ALL tournaments", caption);
                // The dialog is expected to show how many runs of each kind will be paused.
                Assert.Contains("Tournaments: 1, sit'n'gos: 0, windfalls: 1", shown);
            }
        }
   
        [Fact]
        public async Task PlayerTournamentsHistory_ListsThePlayersRuns_AndOffersACaptchaOnlyToAPlayerWithNoPlaceInARunningRun()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // A user object built from a fixed id, used only as the parent of the player's history
            // reports.
            var player = new BLUser(logged) { Guid = new BLGUID(new BLBaseGUID(0L, 77L), logged) };
            ReportDescriptor descriptor = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Tournaments history");
            var history = new ReportGridContext(descriptor, logged, player);
            Assert.True((await history.LoadAsync()).IsLoaded);
            // The history filter must send exactly this player's id.
            Assert.Equal(player.Guid, new BLBaseGUID(Assert.Single(((TPokerTournamentPlayerHistoryFilter)history.GetTransportFilter()).playerIdList)));
            BLBase won = history.Rows.Single(row => Cell(history, row, "PlayerPlace").ToString() == "1");
            // The other row is the run still being played, with no place.
            BLBase playing = history.Rows.Single(row => row != won);
            Assert.Equal("500.00", Cell(history, won, "PlayerPrize").ToString().Replace(",", "."));
            IAction askCaptcha = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Ask CAPTCHA");
            history.Select(new[] { won });
            // No CAPTCHA is offered for the won run; with the run still in play it is.
            Assert.Equal(ActionState.Disabled, history.GetActionState(askCaptcha));
            history.Select(new[] { playing });
            Assert.Equal(ActionState.Enabled, history.GetActionState(askCaptcha));

            // The sit'n'go history sends the attributes required or refused; the tournament jackpot is not offered.
            var sitNGos = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Sit'n'go history"), logged, player);
            // The attribute selector is read by reflection from the filter's Attribute property;
            // if the property is absent GetProperty returns null and the call throws.
            var attributes = (IThreeStateMultiSelector)sitNGos.CurrentFilter.GetType().GetProperty("Attribute").GetValue(sitNGos.CurrentFilter);
            // Six attributes are expected, compared by name in sorted order.
            Assert.Equal(new[] { "AllInOrFold", "AllInTournament", "ButtonBlind", "DealMaking", "Flipout", "Seats10Max" }, attributes.Dictionary.Values.OrderBy(name => name));
            // One attribute set to false marks it as refused; attributes not in the dictionary
            // send nothing.
            attributes.States = new Dictionary<object, bool?> { { attributes.Dictionary.Single(pair => pair.Value == "DealMaking").Key, false } };
            // Only the refused attribute is sent, with enabled false and the id the test expects
            // for it.
            TAttributeState state = Assert.Single(((TPokerTournamentPlayerHistoryFilter)sitNGos.GetTransportFilter()).attributes);
            Assert.Equal(new BLBaseGUID(0L, 4L), new BLBaseGUID(state.attribute));
            Assert.False(state.enabled);
            Assert.True((await sitNGos.LoadAsync()).IsLoaded);
        }
   
        [Fact]
        public async Task PlayerWindfallHistory_AsksForWindfallRuns_AndUnregistersTheStillRegisteredPlayerOnceConfirmed()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLUser(logged) { Guid = new BLGUID(new BLBaseGUID(0L, 77L), logged) };
            ReportDescriptor descriptor = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Windfall history");
            var history = new ReportGridContext(descriptor, logged, player);
            Assert.True((await history.LoadAsync()).IsLoaded);
            var filter = (TPokerWindfallPlayerHistoryFilter)history.GetTransportFilter();
            // The windfall history filter sends a fixed tourney type and the player's id.
            Assert.Equal(new BLBaseGUID(0L, 4L), new BLBaseGUID(filter.tourneyType));
            Assert.Equal(player.Guid, new BLBaseGUID(Assert.Single(filter.playerIdList)));
            // A device id typed in the filter is sent too.
            history.CurrentFilter.GetType().GetProperty("LoginDeviceIds").SetValue(history.CurrentFilter, "d42");
            // After the device id is typed, the filter sends it as the single login device id.
            Assert.Equal(new BLBaseGUID("d42"), new BLBaseGUID(Assert.Single(((TPokerWindfallPlayerHistoryFilter)history.GetTransportFilter()).loginDeviceIds)));
            BLBase run = Assert.Single(history.Rows);
            // The run's name is read from its link cell.
            Assert.Equal("Windfall 5", Cell(history, run, "WindfallNameLink").ToString());

            IAction unregister = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Unregister player from windfall");
            history.Select(new[] { run });
            Assert.Equal(ActionState.Enabled, history.GetActionState(unregister));
            var calls = new List<Type>();
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => calls.AddRange(e.Types);
            // The unregister call is taken as done once any change notification arrives.
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            List<string> questions = null;
            UiSteps.OnUiThread(() =>
            {
                // Message boxes shown from here on are answered Yes; the returned list is filled
                // with each question's text.
                questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                history.RunAction(unregister);
                UiSteps.PumpUntil(() => calls.Count > 0);
            });
            SimplifiedServiceCall.ObjectsChanged -= onChanged;
            // Exactly one question is expected, naming the player and the windfall run.
            Assert.Equal("Unregister player carol from windfall Windfall 5?", Assert.Single(questions));

            // In the windfall's players, a finished or unregistered player is not unregistered again.
            var players = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("PokerWindfallExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Players"), logged, run);
            ((IGUIDListFilter)players.CurrentFilter).Ids = new BLGUIDList { SundayMillion };
            // The players report is loaded with its Ids replaced by the summary run's id.
            Assert.True((await players.LoadAsync()).IsLoaded);
            players.Select(players.Rows.Where(row => (string)Cell(players, row, "Status") != "Registered"));
            // With only non-registered players selected, the first action is expected disabled.
            Assert.Equal(ActionState.Disabled, players.GetActionState(players.Descriptor.ActionTree.OfType<IAction>().First()));
        }
   
        [Fact]
        public async Task TournamentTables_OfferTheHandsOfATableWithHands_AndSendTheTypedMessageToTheChatOfTheSelectedTables()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportGridContext summary = await OpenRoot(ExplorerRegistry.Instance.GetExplorer("TournamentExplorer"), logged, SundayMillion);
            // The tables report of the summary's single run.
            var tables = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("TournamentExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Tables"), logged, summary.Rows.Single());
            Assert.True((await tables.LoadAsync()).IsLoaded);
            var actions = tables.Descriptor.ActionTree.OfType<IAction>().ToList();
            tables.Select(tables.Rows.Where(row => Cell(tables, row, "TableName").ToString().EndsWith("#2")));
            // With only table #2 selected the first action is expected disabled.
            Assert.Equal(ActionState.Disabled, tables.GetActionState(actions[0]));
            tables.Select(tables.Rows);
            // With every table selected the send action is expected enabled.
            Assert.Equal(ActionState.Enabled, tables.GetActionState(actions[1]));

            // The dialog's caption ends with the number of tables selected, here two.
            Assert.Equal("Send message to tables chat: 2", SendChatMessage(tables, actions[1], "Final table in five minutes"));
        }

        [Fact]
        public async Task SitNGoAndWindfallTables_SendTheTypedMessageToTheChatOfTheSelectedTable()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Here explorers are opened through a controllers manager and reports by title, not by
            // building contexts directly.
            var manager = new ControllersManager();
            // The sit'n'go run and a windfall run are checked the same way.
            foreach (var (id, run) in new[] { ("SitNGoExplorer", NightlyTurbo), ("PokerWindfallExplorer", new BLBaseGUID("00000000000000000000000000000105")) })
            {
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer(id), logged, new BLGUID(run, logged));
                ReportContext tables = await ReportSteps.OpenReport(manager, explorer, "Tables");
                Assert.Equal(run.CreateTransport().value, Assert.Single(((TPokerTournamentTableFilter)tables.GetTransportFilter()).tournamentGuids).value);
                // Only the first table is selected, so the caption is expected to count one.
                tables.Select(tables.Rows.Take(1));
                IAction send = ReportSteps.Action(tables, "Send message to tables chat");
                Assert.Equal(ActionState.Enabled, tables.GetActionState(send));

                Assert.Equal("Send message to tables chat: 1", SendChatMessage(tables, send, "Break in five minutes"));
            }
        }

        /// <summary>
        /// Runs the send action on the selected tables, types the text in its dialog and presses OK;
        /// the dialog's caption, once the call has been answered without failing.
        /// </summary>
        private static string SendChatMessage(ReportContext tables, IAction send, string text)
        {
            // The failure handler is attached before the action so a failed send is recorded.
            AsyncCallEventArgs failed = null;
            EventHandler<AsyncCallEventArgs> onFailure = (sender, e) => failed = e;
            SimplifiedServiceCall.CallFailed += onFailure;
            string caption = null;
            UiSteps.OnUiThread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // Polls until the modal dialog is shown; ticks before that do nothing.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    caption = dialog.Text;
                    // The dialog is expected to hold a single text box, which receives the
                    // message.
                    UiSteps.All(dialog).OfType<TextBox>().Single().Text = text;
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                tables.RunAction(send);
                // RunAction returns once the dialog is closed, so the timer is no longer needed.
                timer.Dispose();
                var answered = System.Diagnostics.Stopwatch.StartNew();
                // Pumps messages for another 500 ms so the send call's answer is handled on this
                // thread before the handler is removed.
                UiSteps.PumpUntil(() => answered.ElapsedMilliseconds > 500);
            });
            SimplifiedServiceCall.CallFailed -= onFailure;
            Assert.Null(failed);
            // Null if no modal dialog appeared while the action ran.
            return caption;
        }

        [Fact]
        public async Task SitNGoPlayers_ShowTheRunsPlayers_AndUnregisterOnlyTheStillRegisteredOnesOnceConfirmed()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ReportGridContext summary = await OpenRoot(ExplorerRegistry.Instance.GetExplorer("SitNGoExplorer"), logged, NightlyTurbo);
            var players = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("SitNGoExplorer").ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Players"), logged, summary.Rows.Single());
            Assert.True((await players.LoadAsync()).IsLoaded);
            Assert.Equal(NightlyTurbo.CreateTransport().value, Assert.Single(((TTournamentPlayersFilter)players.GetTransportFilter()).tournamentGuids).value);
            IAction unregister = players.Descriptor.ActionTree.OfType<IAction>().First();
            // The only registered player; Single fails if there is none or more than one.
            BLBase erin = players.Rows.Single(row => (string)Cell(players, row, "Status") == "Registered");
            players.Select(players.Rows.Where(row => row != erin));
            // Only the other players selected: unregistering is expected disabled; only the
            // registered one: enabled.
            Assert.Equal(ActionState.Disabled, players.GetActionState(unregister));
            players.Select(new[] { erin });
            Assert.Equal(ActionState.Enabled, players.GetActionState(unregister));

            var calls = new List<Type>();
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => calls.AddRange(e.Types);
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            List<string> questions = null;
            UiSteps.OnUiThread(() =>
            {
                // The confirmation is answered Yes, and its text is captured to check it names the
                // player and the run.
                questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                players.RunAction(unregister);
                // Waits until the unregister call reports a change.
                UiSteps.PumpUntil(() => calls.Count > 0);
            });
            SimplifiedServiceCall.ObjectsChanged -= onChanged;
            Assert.Equal("Unregister player erin from Nightly Turbo?", Assert.Single(questions));
        }

        [Fact]
        public async Task TournamentPlayers_AreGivenTheBonusOfTheCodeChosen_WithTheComment()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("TournamentExplorer");
            ReportGridContext summary = await OpenRoot(explorer, logged, SundayMillion);
            var players = new ReportGridContext(explorer.ReportTree.OfType<ReportDescriptor>().Single(d => d.Title == "Players"), logged, summary.Rows.Single());
            Assert.True((await players.LoadAsync()).IsLoaded);
            IAction giveBonus = players.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Give a bonus");
            // Every player row is selected before the bonus action's state is read.
            players.Select(players.Rows);
            Assert.Equal(ActionState.Enabled, players.GetActionState(giveBonus));

            List<string> messages = null;
            List<string> offered = null;
            UiSteps.OnUiThread(() =>
            {
                // Message boxes are answered OK and their texts collected; the bonus dialog is
                // filled by the timer below.
                messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // Only a visible modal form with a control named "Items" is taken, so a
                    // message box, also modal, is not grabbed by mistake.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal && form.Visible && form.Controls.Find("Items", true).Any());
                    if (dialog == null)
                        return;
                    timer.Stop();
                    var codes = (ListBox)dialog.Controls.Find("Items", true).Single();
                    offered = codes.Items.Cast<string>().ToList();
                    // The first code offered is chosen; the comment goes in the control named
                    // "Text".
                    codes.SetSelected(0, true);
                    dialog.Controls.Find("Text", true).Single().Text = "Well played";
                    // OK is pressed on the button sharing a parent with the code list, which gives
                    // the bonus.
                    codes.Parent.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                };
                timer.Start();
                players.RunAction(giveBonus);
                // Pumps until the message confirming the bonus has been shown and answered.
                UiSteps.PumpUntil(() => messages.Count > 0);
                timer.Dispose();
            });
            // Exactly one code is expected on offer, and one confirmation message.
            Assert.Equal(new[] { "SPRING10" }, offered);
            Assert.Equal(new[] { "The bonus has been given." }, messages);
        }
    }
}
