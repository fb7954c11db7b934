/*
 * Runs actions of the PlayerExplorer's summary on a player row built in the test. The modal
 * dialogs they open are driven by WinForms timers, which find the open modal form and work its
 * controls. Each test selects a row, checks which actions are enabled for it, and then runs one.
 * It waits for the summary's RowsChanged, which follows the server's answer. The first test runs
 * the action on the test thread with AutoInstall off. The second runs it inside UiSteps.OnUiThread
 * and pumps messages until the reload.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// Locking a player from the Player Explorer's summary, with the dialog driven as a user would.
    /// (The stand-in keeps no status change: the lock's arguments are not things it holds.)
    /// </summary>
    public class PlayerStatusTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PlayerStatusTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Lock_is_offered_for_an_active_player_and_confirmed_in_its_dialog_reloads_the_summary()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLBaseGUID(0L, 81L);
            // The shared ControllersManager.Instance is used, so the explorer is closed at the end
            // of the test.
            ExplorerContext explorer = await ControllersManager.Instance.OpenExplorer(
                ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), server, new BLGUID(player, server));
            // The summary is taken to be the most recently opened controller, which relies on the
            // explorer opening it last.
            ReportContext summary = ControllersManager.Instance.Controllers.Last();
            // The summary row as the server sends it for an active player.
            var row = ReportSteps.PlayerSummaryRow(summary, server, player, "jdoe");
            // The built row is selected, because the action states below are worked out from the
            // selection.
            summary.Select(new[] { row });
            // Finds an action by its caption among the summary's actions; Single throws if none or
            // several match.
            IAction Action(string caption) => summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == caption);
            Assert.Equal(ActionState.Enabled, summary.GetActionState(Action("Lock")));
            Assert.Equal(ActionState.Enabled, summary.GetActionState(Action("Restrict")));
            // For an active player Lock and Restrict are enabled and Unlock is not.
            Assert.NotEqual(ActionState.Enabled, summary.GetActionState(Action("Unlock")));

            var until = new DateTime(2030, 1, 2, 10, 0, 0);
            // Keeps WinForms from installing its synchronization context on this thread when the
            // dialog's controls are created. Later awaits in the test then do not post to a
            // message loop that has stopped. The setting is restored after the action.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Exception failure = null;
            // A Forms timer only ticks while a message loop runs, here the dialog's modal loop
            // that RunAction starts.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                // The timer is stopped on the first tick that finds a modal form, so the dialog is
                // handled only once.
                timer.Stop();
                try
                {
                    // Until is checked first, so the date picker's value counts as the end of the
                    // lock.
                    dialog.Controls.OfType<CheckBox>().Single(box => box.Text == "Until").Checked = true;
                    dialog.Controls.OfType<DateTimePicker>().Single().Value = until;
                    dialog.Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                }
                catch (Exception error)
                {
                    // An exception cannot leave a timer tick to reach the test, so it is stored
                    // here. The dialog is closed so that RunAction returns, and the failure is
                    // asserted afterwards.
                    failure = error;
                    dialog.Close();
                }
            };
            // TrySetResult is used because RowsChanged may fire more than once, and later calls
            // must not throw.
            var reloaded = new TaskCompletionSource<bool>();
            summary.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
            timer.Start();
            // This call blocks in the dialog's modal loop until the timer clicks OK or closes the
            // dialog.
            summary.RunAction(Action("Lock"));
            timer.Dispose();
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Assert.Null(failure);

            // The server's answer brings the reload of the summary.
            Assert.True(reloaded.Task.Wait(5000));
            ControllersManager.Instance.CloseExplorer(explorer);
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Reset_disconnection_settings_is_offered_only_with_a_setting_and_resets_the_enabled_game_then_reloads_the_summary()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLBaseGUID(0L, 82L);
            ExplorerContext explorer = await ControllersManager.Instance.OpenExplorer(
                ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), server, new BLGUID(player, server));
            ReportContext summary = ControllersManager.Instance.Controllers.Last();
            // Builds a summary row through the target type's non-public constructor, from summary
            // info whose pokerDpSettingId is the given setting.
            BLBase Row(TGuid setting) => (BLBase)Activator.CreateInstance(summary.Descriptor.TargetObjectType, BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[]
                {
                    new TPlayerSummaryInfo
                    {
                        guid = player.CreateTransport(), pokerDpSettingId = setting,
                        player = new TPlayer { guid = player.CreateTransport(), login = "kim", type = new TGuid { value = "1" }, status = new TGuid { value = "1" } }
                    },
                    server
                }, null);
            IAction reset = summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Reset disconnection settings");
            summary.Select(new[] { Row(null) });
            // A player with no setting of his own has nothing to reset.
            Assert.NotEqual(ActionState.Enabled, summary.GetActionState(reset));
            // Any setting id makes the reset action enabled; the value itself is not read.
            summary.Select(new[] { Row(new TGuid { value = "d71" }) });
            Assert.Equal(ActionState.Enabled, summary.GetActionState(reset));

            // These are nullable, so if the dialog never appears they stay null and Assert.True
            // fails.
            bool? pokerOffered = null, chineseOffered = null;
            var reloaded = new TaskCompletionSource<bool>();
            summary.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
            UiSteps.OnUiThread(() =>
            {
                // This resolves to the Forms timer, and it is created on the UI thread, so it
                // ticks inside the dialog's modal loop.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    // Find searches nested controls as well, and Single throws if the named
                    // control is missing.
                    pokerOffered = dialog.Controls.Find("pokerCheckEdit", true).Single().Visible;
                    chineseOffered = dialog.Controls.Find("chineseCheckEdit", true).Single().Visible;
                    ((Button)dialog.Controls.Find("resetSimpleButton", true).Single()).PerformClick();
                };
                timer.Start();
                // Blocks until the dialog closes after the reset button is clicked.
                summary.RunAction(reset);
                timer.Dispose();
                // The server's answer brings the reload of the summary.
                UiSteps.PumpUntil(() => reloaded.Task.IsCompleted);
            });
            // Only the poker game's option is offered, and the reset is run for it.
            Assert.True(pokerOffered);
            Assert.False(chineseOffered);
            // The explorer opened through the shared manager is closed before logging out.
            ControllersManager.Instance.CloseExplorer(explorer);
            await ServerManager.Instance.Logout(server);
        }
    }
}
