/*
 * Checks the Players report of the Server Explorer. The first test fills the search filter by
 * reflection, checks the transport filter built from it and loads the rows. It then drives the
 * tournament money adjustment the way its action would: it builds the action's logic with a typed
 * list of the selected players, gets the view model from a non-public method, loads it, sets an
 * amount and a comment, and saves. Server calls are checked through the host's log, which is
 * captured into a StringWriter and detached in finally. The second test allows chat for one player
 * after a Yes answer and waits for the reloaded row to show the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The players found by the search filter of the Server Explorer's Players folder, and one
    /// tournament money adjustment for the players selected there (the adjustment window is WPF, so
    /// its view model is driven as the window would drive it) and chat allowed for one of them.
    /// </summary>
    public class PlayersTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PlayersTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Players_found_by_login_and_status_get_one_tournament_money_adjustment_together()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            var calls = new StringWriter();
            var host = gameServer.Host;
            // Wrapped with TextWriter.Synchronized so that writes from other threads do not
            // interleave while the test reads the text.
            host.Log = TextWriter.Synchronized(calls);
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // The Players folder's first child is the report node, which is also titled
                // Players.
                ExplorerTreeNode node = explorer.Tree.Single(n => n.Title == "Players").Children.First();
                Assert.Equal("Players", node.Title);
                ReportContext players = await manager.OpenReport(node.Report, explorer);
                object filter = players.CurrentFilter;
                // The filter's properties are reached by reflection; AccountMask holds an object
                // whose Value is set to the mask e*, which is sent unchanged as accountMask.
                object login = filter.GetType().GetProperty("AccountMask").GetValue(filter);
                login.GetType().GetProperty("Value").SetValue(login, "e*");
                ((ListSelector)filter.GetType().GetProperty("StatusesSelector").GetValue(filter)).SelectItems(new BLBaseGUID(0L, 1L));
                var sent = (TPlayersListFilter)players.GetTransportFilter();
                Assert.Equal("e*", sent.accountMask);
                // With only a mask set, no saved login filter id is sent.
                Assert.Null(sent.playerLoginFilterGuid);
                Assert.Equal(new BLBaseGUID(0L, 1L), new BLBaseGUID(sent.statusesIdList.Single()));
                Assert.True((await players.LoadAsync()).IsLoaded);
                // This log line shows that the summary call was made and answered.
                Assert.Contains("manager/getPlayersSummaryByFilter: ok", calls.ToString());
                // The rows must come back as exactly these two logins, in this order.
                Assert.Equal(new[] { "erin", "finn" }, players.Rows.Select(row => ReportCells.Cell(players, row, "Login").ToString()));

                // All rows are selected, so the adjustment covers both players.
                players.Select(players.Rows);
                // The first action of the tree is expected to be the adjustment, and its caption
                // is checked next.
                IAction adjustment = players.Descriptor.ActionTree.OfType<IAction>().First();
                Assert.Equal("TM adjustment", adjustment.GetCaption());
                Assert.Equal(ActionState.Enabled, players.GetActionState(adjustment));

                // As the action hands the selected players to its logic, which gives the window this view model.
                Type logicType = typeof(ServerExplorerDescriptor).Assembly.GetType(
                    "Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments.TournamentMoneyAdjustmentActionLogic", true);
                // Activator.CreateInstance picks the constructor by the runtime types of its
                // arguments, so the players go into a List of the Player property's exact type
                // rather than a list of objects.
                Type playerType = players.Rows[0].GetType().GetProperty("Player").PropertyType;
                var selected = (System.Collections.IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(playerType));
                foreach (BLBase row in players.SelectedObjects)
                    selected.Add(row.GetType().GetProperty("Player").GetValue(row));
                object logic = Activator.CreateInstance(logicType, selected, admin);
                // CreateViewModel is non-public, so it is found with the instance and non-public
                // binding flags.
                var viewModel = (AsyncSaveViewModel)logicType.GetMethod("CreateViewModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logic, null);
                // Load fills in the names and the balance, so they are read only after it.
                await ((IAsyncLoadViewModel)viewModel).Load();
                Assert.Equal("erin, finn", viewModel.GetType().GetProperty("UserNames").GetValue(viewModel));
                // Balance is a nullable Money: the first Value unwraps it and the second is its
                // decimal amount.
                Assert.Equal(12m, ((Money?)viewModel.GetType().GetProperty("Balance").GetValue(viewModel)).Value.Value);
                var closed = new TaskCompletionSource<bool?>();
                // CloseRequested passes the window result, and TrySetResult keeps the first one.
                viewModel.CloseRequested += result => closed.TrySetResult(result);
                // Amount is set as text, as the window's field would set it.
                viewModel.GetType().GetProperty("Amount").SetValue(viewModel, "20");
                viewModel.GetType().GetProperty("Comment").SetValue(viewModel, "Satellite prize");
                viewModel.SaveCommand.Execute(null);
                // Waits at most 10 seconds; if the delay finishes first, Assert.Same fails instead
                // of the test hanging.
                Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
                // A true result means the save succeeded and asked the window to close.
                Assert.True(closed.Task.Result);
                Assert.Contains("manager/adjustTournamentMoney: ok", calls.ToString());
            }
            finally
            {
                // Detached so that later tests sharing the fixture do not write into this writer.
                host.Log = null;
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Allow_chat_for_the_selected_player_is_confirmed_and_kept_on_her_reloaded_row()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext players = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Players", "Players");
                // The local functions look the row up again on each call, because a reload
                // replaces the row objects.
                BLBase Erin() => players.Rows.Single(row => ReportCells.Cell(players, row, "Login").ToString() == "erin");
                bool ChatAllowed() => (bool)Erin().GetType().GetProperty("ChatAllowed").GetValue(Erin());
                Assert.False(ChatAllowed());
                players.Select(new[] { Erin() });
                IAction chat = ReportSteps.Action(players, "Allow chat");
                Assert.Equal(ActionState.Enabled, players.GetActionState(chat));
                List<string> questions = null;
                // Message boxes are answered Yes on the UI thread, and messages are pumped until
                // the one question has been asked.
                UiSteps.OnUiThread(() =>
                {
                    questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    players.RunAction(chat);
                    UiSteps.PumpUntil(() => questions.Count == 1);
                });
                Assert.Equal("Do you want to allow chat for the selected players?", questions.Single());
                // Reloads until the server's change shows on the row.
                await ReportSteps.ReloadUntil(players, ChatAllowed);
                // Selected again because the earlier selection held the row object that the reload
                // replaced.
                players.Select(new[] { Erin() });
                // Once chat is allowed, the action is disabled for that row.
                Assert.Equal(ActionState.Disabled, players.GetActionState(chat));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
