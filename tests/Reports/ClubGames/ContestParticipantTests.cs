/*
 * Drives the Add participant and Edit LBP actions of the contest ranks report without opening a
 * window. Ranks are loaded for a contest id and that contest's rows are selected, which sets the
 * actions' states. The dialog's view models are then built by reflection from internal types of
 * the reports assembly, a found player or edited points are saved, and the calls the server logs
 * are checked. The host's Log is set to a synchronized writer only for the saves and reset to null
 * in finally.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// Adding a participant to a contest and editing a participant's points (LBP) from a contest's
    /// ranks, against the server stand-in (its data file holds the mission-based contest "Mission
    /// race", seating players, with dave, and the candidates eve and dave). The dialog is a WPF
    /// window, which does not run here: its view model is built as the action's logic builds it.
    /// </summary>
    public class ContestParticipantTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Namespace prefix of the ranks' internal types; Create appends the rest of each type
        /// name.
        /// </summary>
        private const string Ranks = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.";
        private readonly GameServerFixture gameServer;

        public ContestParticipantTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Passing true makes GetType throw when the type is not in the reports assembly.
        /// </summary>
        private static Type Type(string name) => typeof(BLReportBase).Assembly.GetType(name, true);

        /// <summary>
        /// Constructors are matched to the runtime types of args, public or not.
        /// </summary>
        private static object Create(string name, params object[] args) =>
            Activator.CreateInstance(Type(Ranks + name), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private static object Get(object owner, string name) => owner.GetType().GetProperty(name).GetValue(owner);

        /// <summary>
        /// Sets ContestId on the filter by reflection and asserts the load succeeded. It leaves
        /// only that contest's rows selected for the action state checks.
        /// </summary>
        private async Task<ReportGridContext> LoadRanks(IServer server, int contest)
        {
            var report = new ReportGridContext(new ContestRanksDescriptor(), server);
            report.CurrentFilter.GetType().GetProperty("ContestId").SetValue(report.CurrentFilter, new BLBaseGUID(0L, contest));
            Assert.True((await report.LoadAsync()).IsLoaded);
            // The stand-in answers the ranks of every contest: those of this one are chosen.
            report.Select(report.Rows.Where(row => ((BLBaseGUID)Get(row, "ContestId")).Equals(new BLBaseGUID(0L, contest))).ToList());
            return report;
        }

        /// <summary>
        /// Subscribes to CloseRequested before executing save, so a close raised during Execute is
        /// not missed. It fails if no close arrives within ten seconds and returns the close
        /// result.
        /// </summary>
        private static async Task<bool?> Save(AsyncSaveViewModel viewModel)
        {
            var closed = new TaskCompletionSource<bool?>();
            viewModel.CloseRequested += result => closed.TrySetResult(result);
            viewModel.SaveCommand.Execute(null);
            Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
            return closed.Task.Result;
        }

        [Fact]
        public async Task Add_picks_a_found_player_and_edit_sets_the_points_of_a_participant_of_an_open_mission_contest()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            IAction add = new ContestRanksDescriptor().ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Add participant");
            IAction edit = new ContestRanksDescriptor().ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Edit LBP");
            ReportGridContext handForHand = await LoadRanks(server, 0xc871);
            // The contest 0xc871 disallows adding participants. The mission contest enables both
            // actions for its one selected row.
            Assert.Equal(ActionState.Disabled, handForHand.GetActionState(add));
            ReportGridContext mission = await LoadRanks(server, 0xc872);
            BLBase dave = Assert.Single(mission.SelectedObjects);
            Assert.Equal(ActionState.Enabled, mission.GetActionState(add));
            Assert.Equal(ActionState.Enabled, mission.GetActionState(edit));

            var calls = new StringWriter();
            var host = gameServer.Host;
            // Synchronized guards calls against writes from more than one thread.
            host.Log = TextWriter.Synchronized(calls);
            try
            {
                // As AddContestParticipantActionLogic wires the dialog.
                object repository = Create("ContestParticipantRepository", server);
                object finder = Create("AddContestParticipant.FindContestParticipantService", repository);
                finder.GetType().GetProperty("ContestId").SetValue(finder, new BLBaseGUID(0L, 0xc872));
                var messenger = new Messenger();
                object find = Create("AddContestParticipant.View.FindContestParticipantViewModel", finder, messenger);
                // Each call builds a fresh dialog over the same repository, finder and messenger,
                // so adding and editing run on separate view models.
                Func<AsyncSaveViewModel> dialog = () => (AsyncSaveViewModel)Create("AddContestParticipant.View.AddContestParticipantViewModel", find, repository,
                    Activator.CreateInstance(Type("Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations.ImportOperationsNavigationService"), server), messenger);

                AsyncSaveViewModel adding = dialog();
                adding.GetType().GetMethod("AddParticipant").Invoke(adding, new object[] { new BLBaseGUID(0L, 0xc872), "Mission race" });
                // Save cannot run before a player is picked.
                Assert.False(adding.SaveCommand.CanExecute(null));
                find.GetType().GetProperty("Mask").SetValue(find, "e");
                ((ICommand)Get(find, "FindCommand")).Execute(null);
                // The search runs asynchronously. The loop polls up to 100 times at 100 ms, about
                // ten seconds, and the first item found is then selected.
                for (int wait = 0; ((IList)Get(find, "Items")).Count == 0 && wait < 100; wait++)
                    await Task.Delay(100);
                object eve = ((IList)Get(find, "Items"))[0];
                find.GetType().GetProperty("SelectedItem").SetValue(find, eve);
                // The found player is not yet a participant, so one save adds the player with 40
                // points and sends no separate points call.
                Assert.False((bool)Get(adding, "IsPlayerParticipant"));
                Assert.True(adding.SaveCommand.CanExecute(null));
                adding.GetType().GetProperty("LbpAmount").SetValue(adding, 40m);
                Assert.True(await Save(adding));
                Assert.Contains("manager/addContestParticipant: ok", calls.ToString());
                Assert.DoesNotContain("setContestParticipantPoints", calls.ToString());

                // Edit LBP: the row's participant, its points loaded, is saved with the new points.
                AsyncSaveViewModel editing = dialog();
                // The candidate carries the selected row's guid, 30 points and the row's User.
                object candidate = Create("AddContestParticipant.ContestParticipantCandidate", dave.Guid, 30m, Get(dave, "User"));
                editing.GetType().GetMethod("EditLbp").Invoke(editing, new object[] { new BLBaseGUID(0L, 0xc872), "Mission race", candidate });
                // In edit mode the player is fixed, the search is off and the points start at the
                // candidate's 30.
                Assert.True((bool)Get(editing, "IsPlayerParticipant"));
                Assert.False((bool)Get(editing, "FindPlayerEnabled"));
                Assert.Equal(30m, Get(editing, "LbpAmount"));
                // Setting 45 points and saving must reach the server as
                // setContestParticipantPoints.
                editing.GetType().GetProperty("LbpAmount").SetValue(editing, 45m);
                Assert.True(await Save(editing));
                Assert.Contains("manager/setContestParticipantPoints: ok", calls.ToString());
            }
            finally
            {
                host.Log = null;
            }
        }
    }
}
