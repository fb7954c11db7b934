/*
 * Checks the live tournaments report end to end through the report framework. A ReportGridContext
 * is loaded for the fixture's administrator, rows are picked by id, and action states are read for
 * each selection before any action runs on the UI thread. RunConfirmed selects a row, runs an
 * action, answers its one confirmation and pumps until a given condition holds or a service call
 * fails. The static ObjectsChanged and CallFailed events tell whether the server was changed or
 * refused a call. The register test fills its modal dialog from a timer ticking on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The live poker tournaments and their complete and delete actions through the report
    /// framework, against the server stand-in (its data file holds a new setting, Riga Open, and
    /// an announced, visible one, Oslo Main Event).
    /// </summary>
    public class LiveTournamentsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Ids of the new setting and of the announced one in the fixture's data.
        /// </summary>
        private static readonly BLBaseGUID RigaOpen = new BLBaseGUID("00000000000000000000000000000361");
        private static readonly BLBaseGUID OsloMainEvent = new BLBaseGUID("00000000000000000000000000000362");
        /// <summary>
        /// One fixture instance serves both tests of this class, so a delete made by one can be
        /// seen by the other.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public LiveTournamentsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Runs the action on the row, answering its question as the user would, until the
        /// call has come back (done) or failed; returns the question.
        /// </summary>
        private static string RunConfirmed(ReportGridContext report, BLBase row, IAction action, DialogResult answer, Func<bool> done)
        {
            // Holds a failed call, if any; null means no call has failed.
            AsyncCallEventArgs failed = null;
            EventHandler<AsyncCallEventArgs> onFailure = (sender, e) => failed = e;
            SimplifiedServiceCall.CallFailed += onFailure;
            // Filled on the UI thread and read only after OnUiThread returns.
            List<string> questions = null;
            report.Select(new[] { row });
            UiSteps.OnUiThread(() =>
            {
                // Every message box shown is answered the same way and its text recorded.
                questions = UiSteps.AnswerMessageBoxes(answer);
                report.RunAction(action);
                // done alone marks success; a failed call also ends the wait, so the test fails on
                // the assert below instead of hanging.
                UiSteps.PumpUntil(() => done() || failed != null);
            });
            // Static event, so it is unsubscribed before the asserts.
            SimplifiedServiceCall.CallFailed -= onFailure;
            Assert.Null(failed);
            // Exactly one message box is expected: the confirmation question.
            return Assert.Single(questions);
        }

        [Fact]
        public async Task LiveTournaments_ShowTheSettingsAndTheirRuns_CompleteTheVisibleRun_AndDeleteOnlyANewSetting()
        {
            IServer logged = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new LiveTournamentsDescriptor(), logged);
            // SeriesName is set by reflection because the filter's type is not known here; the
            // next line checks that it reaches the transport filter.
            report.CurrentFilter.GetType().GetProperty("SeriesName").SetValue(report.CurrentFilter, "Nordic");
            Assert.Equal("Nordic", ((TLivePokerTournamentFilter)report.GetTransportFilter()).seriesName);
            Assert.True((await report.LoadAsync()).IsLoaded);
            BLBase riga = report.Rows.Single(row => row.Guid.Equals(RigaOpen));
            BLBase oslo = report.Rows.Single(row => row.Guid.Equals(OsloMainEvent));

            Assert.Equal("Riga Open", Cell(report, riga, "Name"));
            Assert.Equal("New", Cell(report, riga, "Status").ToString());
            Assert.Equal(0, Cell(report, riga, "TotalPlayers"));
            Assert.Equal("Texas Hold'em", Cell(report, oslo, "GameType"));
            Assert.Equal("Announced", Cell(report, oslo, "Status").ToString());
            Assert.Equal(12, Cell(report, oslo, "TotalPlayers"));
            // StartDate is compared as a plain DateTime, with no zone.
            Assert.Equal(new DateTime(2026, 12, 18, 18, 0, 0), Cell(report, oslo, "StartDate"));

            // Only a shown run can be completed; only a new setting, with no run, can be deleted.
            IAction complete = ReportSteps.Action(report, "Complete and hide live tournament");
            IAction delete = ReportSteps.Action(report, "Delete live tournament");
            report.Select(new[] { riga });
            // The new setting has no run, so complete is disabled for it; for the announced one,
            // delete is hidden rather than disabled.
            Assert.Equal(ActionState.Disabled, report.GetActionState(complete));
            Assert.Equal(ActionState.Enabled, report.GetActionState(delete));
            report.Select(new[] { oslo });
            Assert.Equal(ActionState.Enabled, report.GetActionState(complete));
            Assert.Equal(ActionState.Hidden, report.GetActionState(delete));

            // Completing raises nothing the test can wait for, so RunConfirmed is given half a
            // second for the call to finish or fail.
            var waited = System.Diagnostics.Stopwatch.StartNew();
            Assert.Equal("Complete and hide 'Oslo Main Event' live tournament? You cannot enable it again.",
                RunConfirmed(report, oslo, complete, DialogResult.Yes, () => waited.ElapsedMilliseconds > 500));
            // Subscribed only after completing, so the changes counted below come from the deletes
            // alone.
            var changed = new List<Type>();
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => changed.AddRange(e.Types);
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            // Restarted so that the No answer gets its own half second.
            waited.Restart();
            Assert.Equal("Delete live tournament?", RunConfirmed(report, riga, delete, DialogResult.No, () => waited.ElapsedMilliseconds > 500));
            // Answering No sends nothing, so no change is reported.
            Assert.Empty(changed);
            // With Yes, waits until the delete reports its change.
            RunConfirmed(report, riga, delete, DialogResult.Yes, () => changed.Count > 0);
            SimplifiedServiceCall.ObjectsChanged -= onChanged;
            Assert.Equal(report.Descriptor.TargetObjectType, Assert.Single(changed));
            // Reloaded so the rows come from the server after the delete; the completed tournament
            // is still listed.
            Assert.True((await report.LoadAsync()).IsLoaded);
            Assert.DoesNotContain(report.Rows, row => row.Guid.Equals(RigaOpen));
            Assert.Contains(report.Rows, row => row.Guid.Equals(OsloMainEvent));
        }

        [Fact]
        public async Task RegisterPlayer_OnlyInAnAnnouncedRun_OffersTheWaysTheServerAllows_AndRegistersThePlayerTyped()
        {
            IServer logged = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new LiveTournamentsDescriptor(), logged);
            Assert.True((await report.LoadAsync()).IsLoaded);
            IAction register = ReportSteps.Action(report, "Register player");
            // Where rather than Single, so the lookup does not throw if the other test of this
            // class has already deleted the setting.
            report.Select(report.Rows.Where(row => row.Guid.Equals(RigaOpen)));
            Assert.Equal(ActionState.Disabled, report.GetActionState(register));
            report.Select(report.Rows.Where(row => row.Guid.Equals(OsloMainEvent)));
            Assert.Equal(ActionState.Enabled, report.GetActionState(register));

            var changed = new List<Type>();
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => changed.AddRange(e.Types);
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            string caption = null;
            List<string> ways = null;
            UiSteps.OnUiThread(() =>
            {
                // A WinForms timer ticks on the UI thread's loop even while a modal dialog runs,
                // so it can reach the dialog once it opens; it polls every 50 ms.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // The open modal form, if any, is taken as the register dialog.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    // Stopped at once so the dialog is handled only one time.
                    timer.Stop();
                    caption = dialog.Text;
                    var combo = dialog.Controls.OfType<ComboBox>().Single();
                    // Each item's Value is read by reflection because the items' type is not known
                    // here.
                    ways = combo.Items.Cast<object>().Select(item => item.GetType().GetProperty("Value").GetValue(item).ToString()).ToList();
                    var stack = dialog.Controls.OfType<NumericUpDown>().Single();
                    // The starting stack field is off for the first way.
                    Assert.False(stack.Enabled);
                    // Index 1 is the second way, Ticket in the list checked below; choosing it
                    // turns the stack field on, preset to 10000.
                    combo.SelectedIndex = 1;
                    Assert.True(stack.Enabled);
                    Assert.Equal(10000m, stack.Value);
                    dialog.Controls.OfType<TextBox>().Single().Text = "newbie";
                    // Setting DialogResult on a modal form closes it and returns OK to the code
                    // that opened it.
                    dialog.DialogResult = DialogResult.OK;
                };
                timer.Start();
                report.RunAction(register);
                // Waits for the change to tournament players that the registration reports.
                UiSteps.PumpUntil(() => changed.Any(type => type.Name == "BLTournamentPlayers"));
                // Disposed after the wait; it already stopped itself on the tick that found the
                // dialog.
                timer.Dispose();
            });
            SimplifiedServiceCall.ObjectsChanged -= onChanged;
            Assert.Equal("Register player: Live Oslo Main Event", caption);
            // ",00" is turned into ".00", so "250,00 EUR" and "250.00 EUR" both match whatever
            // decimal separator the culture formats with.
            Assert.Equal(new[] { "Balance, 250.00 EUR", "Ticket" }, ways.Select(way => way.Replace(",00", ".00")));
        }
    }
}
