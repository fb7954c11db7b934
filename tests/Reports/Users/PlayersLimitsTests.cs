/*
 * Checks the players limits report of the Players folder and the per-player limits editor. Open
 * loads the report, Row picks a row by its Login cell, and WithEditor drives the modal editor on
 * the UI thread: it polls for the editor with a timer, runs the given steps on it once, and pumps
 * messages until it closes. The first test changes a chips limit and saves it. It then waits for
 * the report's RowsChanged and reads the stored change back from the server. The second test
 * builds the editor's logic by reflection so that it opens read-only, and checks that nothing can
 * be saved.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The players limits of the Server Explorer's Players folder and the limits editor of a
    /// player: what it saves, and that a read-only editor saves nothing.
    /// </summary>
    public class PlayersLimitsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// One fixture instance is shared by all tests in this class through xUnit's class fixture.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public PlayersLimitsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Fails the test at once if the report does not load, so callers can read Rows straight
        /// away.
        /// </summary>
        private static async Task<ReportContext> Open(ControllersManager manager, IServer admin)
        {
            ReportContext report = await ReportSteps.OpenServerExplorerReport(manager, admin, "Players", "Players limits");
            Assert.True((await report.LoadAsync()).IsLoaded);
            return report;
        }

        /// <summary>
        /// Single throws when no row, or more than one row, has that login, so a missing or
        /// duplicated player fails the test here.
        /// </summary>
        private static BLBase Row(ReportContext report, string login) =>
            report.Rows.Single(row => ReportCells.Cell(report, row, "Login").ToString() == login);

        // Runs the steps on the editor once it is shown, then waits until it is closed and done.
        private static void WithEditor(Action open, Action<Form> steps, Func<bool> done)
        {
            UiSteps.OnUiThread(() =>
            {
                bool closed = false;
                // A Windows Forms timer ticks through the UI thread's message loop every 50 ms, so
                // it still fires while a modal loop is running.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    // The editor is recognised only as the first open modal form, so any other
                    // modal form open at that moment would be taken instead.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    // Stopped before the steps so that they run once, even if a later tick would
                    // find the same dialog.
                    timer.Stop();
                    // Hooked before the steps run, because the steps may close the dialog by
                    // clicking its buttons.
                    dialog.FormClosed += (s, a) => closed = true;
                    steps(dialog);
                };
                timer.Start();
                // The timer starts first because open may not return until the dialog it shows has
                // been closed.
                open();
                // Both conditions are needed, because the dialog closing alone does not mean the
                // save has reached the report.
                UiSteps.PumpUntil(() => closed && done());
                timer.Dispose();
            });
        }

        private static DataGridView Grid(Form editor) => (DataGridView)editor.Controls.Find("restrictions", true).Single();

        [Fact]
        public async Task Chips_limit_changed_in_the_editor_is_saved_for_the_player_and_the_report_reloads()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext limits = await Open(manager, admin);
                BLBase jdoe = Row(limits, "jdoe");
                Assert.Equal("Poker buy-in limit, Limits on poker sessions", ReportCells.Cell(limits, jdoe, "Limits"));

                // Completed by the first RowsChanged; TrySetResult ignores later raises, where
                // SetResult would throw.
                var reloaded = new TaskCompletionSource<bool>();
                limits.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
                limits.Select(new[] { jdoe });
                // Single fails the test if the caption is missing from the action tree or appears
                // twice.
                IAction edit = limits.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Edit player limits");
                Assert.Equal(ActionState.Enabled, limits.GetActionState(edit));
                WithEditor(() => limits.RunAction(edit), editor =>
                {
                    DataGridView grid = Grid(editor);
                    // Cell values are read by column name: the first line has a period and a chips
                    // limit of 100, the second a chips limit and a time limit.
                    Assert.Equal(new object[] { "Poker buy-in limit", "Weekly", 100m }, new[] { "type", "period", "chipsLimit" }.Select(c => grid.Rows[0].Cells[c].Value));
                    Assert.Equal(new object[] { "Limits on poker sessions", 300m, 60L }, new[] { "type", "chipsLimit", "timeLimit" }.Select(c => grid.Rows[1].Cells[c].Value));
                    // The second line must not be editable, so only the first one can change.
                    Assert.True(grid.Rows[1].ReadOnly);
                    // The value is entered as text, as a user would type it, and the server later
                    // holds it as the decimal 50.
                    grid.Rows[0].Cells["chipsLimit"].Value = "50";
                    ((Button)editor.AcceptButton).PerformClick();
                }, () => reloaded.Task.IsCompleted);

                // Reads the stored limit changes back from the server with an empty id array,
                // asking for TGameRestrictionChange objects in the reply.
                AsyncCallEventArgs held = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_GAME_RESTRICTIONS, admin,
                    new object[] { new TGuid[0] }, typeof(TGameRestrictionChange));
                // Exactly one change is expected, the line edited above.
                TGameRestrictionChange saved = held.Objects.OfType<TGameRestrictionChange>().Single();
                // The change carries the type and period ids the test expects for the edited line,
                // together with the new limit of 50.
                Assert.Equal(new BLBaseGUID(0L, 3L), new BLBaseGUID(saved.type));
                Assert.Equal(new BLBaseGUID(0L, 3L), new BLBaseGUID(saved.period));
                Assert.Equal(50m, saved.chipsLimit.value.GetDecimal());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Read_only_editor_offers_no_save_and_no_line_to_change()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext limits = await Open(manager, admin);
                // The row's Player property is read by reflection, so its type need not be
                // referenced here.
                object player = Row(limits, "jdoe").GetType().GetProperty("Player").GetValue(Row(limits, "jdoe"));
                // The logic type is loaded by full name from the assembly of the report's target
                // type; the trailing true passed below is the argument with which the editor is
                // expected to open read-only.
                Type logicType = limits.Descriptor.TargetObjectType.Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions.GameRestrictionsActionLogic");
                object logic = Activator.CreateInstance(logicType, player, admin, limits, true);
                // Call is invoked by reflection to show the editor; done is always true, so only
                // the dialog's closing is awaited.
                WithEditor(() => logicType.GetMethod("Call").Invoke(logic, null), editor =>
                {
                    // A disabled accept button and read-only rows leave nothing to save, and
                    // Cancel then closes the dialog.
                    Assert.False(((Button)editor.AcceptButton).Enabled);
                    Assert.All(Grid(editor).Rows.Cast<DataGridViewRow>(), row => Assert.True(row.ReadOnly));
                    ((Button)editor.CancelButton).PerformClick();
                }, () => true);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
