/*
 * Covers the play limit list, its editor and its delete action in one test and in that order,
 * because each step changes the server data the next one reads. The list is loaded and its cells
 * checked. The editor view model is then built by reflection to clone Mobile poker and saved while
 * the fixture host logs server calls. Last, the delete action runs on the UI thread with message
 * boxes answered Yes, and the report is reloaded for up to five seconds until the deleted row is
 * gone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The simultaneous play limits: their list, the editor opened to manage or clone a limit, and
    /// deleting a limit, against the server stand-in (its data file holds the default limit and
    /// "Mobile poker" for the VIP group); the editor is a WPF window, which does not run here: its view
    /// model is built as ManagePlayLimitsActionLogic builds it.
    /// </summary>
    public class PlayLimitsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Namespace prefix of the play-limits types; Create appends the class name to it.
        /// </summary>
        private const string PlayLimits = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.";
        /// <summary>
        /// Id of the Mobile poker limit, handed to the editor as the limit to clone.
        /// </summary>
        private static readonly BLBaseGUID MobilePoker = new BLBaseGUID(0L, 0xd102);
        private readonly GameServerFixture gameServer;

        public PlayLimitsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static Type Type(string name) => typeof(BLReportBase).Assembly.GetType(name, true);

        /// <summary>
        /// Builds a play-limits type by name, allowing non-public constructors; args must match a
        /// constructor's parameters in count and order.
        /// </summary>
        private static object Create(string name, params object[] args) =>
            Activator.CreateInstance(Type(PlayLimits + name), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private static object Get(object owner, string name) => owner.GetType().GetProperty(name).GetValue(owner);

        [Fact]
        public async Task List_shows_the_limits_the_editor_saves_them_with_a_clone_and_delete_removes_one()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new PlayLimitsDescriptor(), server);
            Assert.True((await report.LoadAsync()).IsLoaded);
            Assert.Equal(new[] { "Default", "Mobile poker" }, report.Rows.Select(row => (string)Cell(report, row, "Name")));
            // The rows come in the order checked above, so index 0 is the default limit and index
            // 1 is Mobile poker.
            BLBase defaultLimit = report.Rows[0], mobile = report.Rows[1];
            Assert.Equal("Poker, Rummy", Cell(report, defaultLimit, "Games"));
            Assert.Equal("Mobile", Cell(report, mobile, "Clients"));
            Assert.Equal("VIP club", Cell(report, mobile, "PlayerGroups"));
            Assert.Equal("2, 6, 9", Cell(report, defaultLimit, "Seats"));

            // Clone: the limits as they are, and a copy of the chosen one, are saved together.
            var calls = new StringWriter();
            // The host is captured once so that the finally block resets the log of the same
            // object.
            var host = gameServer.Host;
            // Synchronized wraps the writer so the host can log from other threads while the test
            // reads it.
            host.Log = TextWriter.Synchronized(calls);
            try
            {
                // The arguments are the limit to open, true to make a clone, and the service the
                // editor loads and saves through.
                var editor = (AsyncSaveViewModel)Create("View.ManagePlayLimitViewModel", MobilePoker, true, Create("PlayLimitService", server));
                await ((IAsyncLoadViewModel)editor).Load();
                var limits = ((IEnumerable)Get(editor, "Limits")).Cast<object>().ToList();
                Assert.Equal(new[] { "Default", "Mobile poker", "Mobile poker (copy)" }, limits.Select(limit => (string)Get(limit, "Name")));
                object copy = Get(editor, "SelectedLimit");
                // The copy is appended last and is the one selected; it has no Id.
                Assert.Same(limits[2], copy);
                Assert.Null(Get(copy, "Id"));
                Assert.Equal("VIP club", ((IEnumerable)Get(copy, "PlayerGroups")).Cast<object>().Single().ToString());
                Assert.Equal("Poker", ((IDictionary)Get(Get(editor, "Data"), "GameMetaTypeNames")).Values.Cast<string>().First());
                Assert.Equal(new[] { "Newcomers", "VIP club" }, ((IEnumerable)Get(Get(editor, "Data"), "PlayerGroupNames")).Cast<object>().Select(group => group.ToString()));
                var remove = (DevExpress.Mvvm.DelegateCommand)Get(editor, "RemoveCommand");
                Assert.True(remove.CanExecute(null));
                // The command object stays the same; only its CanExecute answer changes, true for
                // the copy and false once the default limit is selected.
                editor.GetType().GetProperty("SelectedLimit").SetValue(editor, limits[0]);
                Assert.False(remove.CanExecute(null));

                var closed = new TaskCompletionSource<bool?>();
                // CloseRequested carries the dialog result; TrySetResult keeps a second raise from
                // throwing.
                editor.CloseRequested += result => closed.TrySetResult(result);
                editor.SaveCommand.Execute(null);
                // Task.Delay bounds the wait to ten seconds. If the editor never asks to close,
                // the delay wins and Assert.Same fails instead of the test hanging.
                Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
                Assert.True(closed.Task.Result);
                // The host log line shows the save reached the server's setPlayLimits call and
                // that it succeeded.
                Assert.Contains("manager/setPlayLimits: ok", calls.ToString());
            }
            finally
            {
                // Clearing the log here keeps later tests from writing into this writer.
                host.Log = null;
            }

            IAction delete = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Delete limit");
            report.Select(new[] { defaultLimit });
            // The default limit cannot be deleted, so the action is disabled while it is selected.
            Assert.Equal(ActionState.Disabled, report.GetActionState(delete));
            report.Select(new[] { mobile });
            UiSteps.OnUiThread(() =>
            {
                // AnswerMessageBoxes records each question's text and answers Yes, so the
                // confirmation does not block the UI thread.
                List<string> questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                report.RunAction(delete);
                UiSteps.PumpUntil(() => questions.Count == 1);
                Assert.StartsWith("Do you want to delete limit Mobile poker?", questions[0]);
            });
            Stopwatch watch = Stopwatch.StartNew();
            // Reloads until one row is left or five seconds have passed; the assertion below fails
            // if Mobile poker is still listed.
            do
                await report.LoadAsync();
            while (report.Rows.Count > 1 && watch.ElapsedMilliseconds < 5000);
            Assert.Equal("Default", Cell(report, Assert.Single(report.Rows), "Name"));
        }
    }
}
