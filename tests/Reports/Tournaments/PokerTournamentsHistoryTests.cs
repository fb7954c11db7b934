/*
 * Checks the action states and the pause flow of the tournaments history report, which is found by
 * title in the poker games folder's report tree and loaded for the fixture's administrator. States
 * are read for a single selection and for a mixed one. The pause action then runs on the UI thread
 * while a timer fills in its modal message dialog, and the static CallFailed event is watched to
 * catch a failing call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The Server Explorer's poker tournaments history, against the server stand-in (its data file
    /// holds Sunday Million, finished, and Nightly Turbo, running).
    /// </summary>
    public class PokerTournamentsHistoryTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Ids of the finished and the running tournament in the fixture's data.
        /// </summary>
        private static readonly BLBaseGUID SundayMillion = new BLBaseGUID("00000000000000000000000000000101");
        private static readonly BLBaseGUID NightlyTurbo = new BLBaseGUID("00000000000000000000000000000102");
        private readonly GameServerFixture gameServer;

        public PokerTournamentsHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task History_finds_hands_in_one_run_cancels_and_pauses_only_the_running_runs_selected_with_the_message_typed()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Single fails if the title is missing or appears twice.
            ReportDescriptor history = new PokerGamesFolder().ReportTree.OfType<ReportDescriptor>().Single(report => report.Title == "Tournaments history");
            var report = new ReportGridContext(history, server);
            Assert.True((await report.LoadAsync()).IsLoaded);
            BLBase finished = report.Rows.Single(row => row.Guid.Equals(SundayMillion));
            BLBase running = report.Rows.Single(row => row.Guid.Equals(NightlyTurbo));
            // Looks actions up by caption in the history descriptor; a missing or repeated caption
            // throws.
            Func<string, IAction> action = caption => history.ActionTree.OfType<IAction>().Single(item => item.GetCaption() == caption);

            report.Select(new[] { finished });
            Assert.Equal(ActionState.Enabled, report.GetActionState(action("Find hand")));
            // Pause is hidden while only the finished tournament is selected.
            Assert.Equal(ActionState.HIDDEN, report.GetActionState(action("Pause selected tournaments")));
            Assert.Equal(ActionState.Disabled, report.GetActionState(action("Cancel tournament")));
            // Adding the running one makes cancel available for the mixed selection.
            report.Select(new[] { finished, running });
            Assert.Equal(ActionState.Enabled, report.GetActionState(action("Cancel tournament")));
            string caption = null, message = null;
            AsyncCallEventArgs failed = null;
            EventHandler<AsyncCallEventArgs> onFailure = (sender, e) => failed = e;
            SimplifiedServiceCall.CallFailed += onFailure;
            UiSteps.OnUiThread(() =>
            {
                // Ticks on the UI thread while the modal dialog is open, so the test can fill the
                // dialog.
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    caption = dialog.Text;
                    // The text is typed through MemoText and read back through Message, to check
                    // that the dialog returns what was typed.
                    dialog.GetType().GetProperty("MemoText").SetValue(dialog, "Back soon");
                    message = (string)dialog.GetType().GetProperty("Message").GetValue(dialog);
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                report.RunAction(action("Pause selected tournaments"));
                timer.Dispose();
                // No event marks the end of the pause call, so the thread waits briefly; a failure
                // within that time is caught by the CallFailed check below.
                Thread.Sleep(300);
            });
            SimplifiedServiceCall.CallFailed -= onFailure;
            Assert.Null(failed);
            // The caption counts 1 with two tournaments selected: only the running one is paused.
            Assert.Equal("Pause selected tournaments: 1", caption);
            Assert.Equal("Back soon", message);
        }
    }
}
