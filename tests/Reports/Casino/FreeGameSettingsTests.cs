/*
 * Opens the Free money games card, checks the settings it loaded, then runs its default action,
 * which shows a modal dialog. The dialog blocks the calling thread in its own message loop, so a
 * Windows Forms timer ticking inside that loop finds the dialog, sets a value and presses OK. The
 * report's RowsChanged event then completes a task, and the test waits for it before checking that
 * the reloaded row holds the value sent.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The "Free money games" card of the Server Explorer's "Casino games" folder against the server
    /// stand-in, which holds the settings.
    /// </summary>
    public class FreeGameSettingsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public FreeGameSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static object Value(ReportContext report, string column)
        {
            // The card has a single row; the named column's raw value is read from it.
            return report.Columns.Single(property => property.Name == column).GetValue(Assert.Single(report.Rows));
        }

        [Fact]
        public async Task Free_money_games_card_shows_the_settings_and_its_dialog_sends_the_user_s_values()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode folder = explorer.Tree.Single(node => node.Title == "Casino games");
                ReportContext report = await manager.OpenReport(folder.Children.Single(node => node.Title == "Free money games").Report, explorer);
                Assert.Equal(10L, Value(report, "GamesNumber"));
                Assert.Equal(60L, Value(report, "TimeLimits"));

                // AutoInstall is turned off for the modal part so that creating the dialog does
                // not install a synchronization context on the test's thread.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                var reloaded = new TaskCompletionSource<bool>();
                // TrySetResult is used because RowsChanged can fire more than once; only the first
                // call completes the task.
                report.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
                // The timer ticks on this thread's message loop, which the modal dialog runs while
                // RunDefaultAction waits.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    // A tick that comes before the dialog is shown finds no modal form and waits
                    // for the next one.
                    if (dialog == null)
                        return;
                    // Stopping first keeps later ticks from acting on the dialog again while OK is
                    // being processed.
                    timer.Stop();
                    // The dialog's editors sit in its first child container. The assertions below
                    // show that the second editor sets the number of games.
                    var editors = dialog.Controls[0].Controls.OfType<NumericUpDown>().ToList();
                    editors[1].Value = 25;
                    dialog.Controls[0].Controls.OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                };
                timer.Start();
                report.Select(new[] { report.Rows[0] });
                report.RunDefaultAction();
                timer.Dispose();
                // Waits at most five seconds for the reload; a timeout fails the assertion below
                // rather than hanging the test.
                bool answered = reloaded.Task.Wait(5000);
                // Restored before the assertion, so a failed wait still turns it back on.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                Assert.True(answered);

                Assert.Equal(25L, Value(report, "GamesNumber"));
                // AllowTime is read from the reloaded row as well.
                Assert.Equal(30L, Value(report, "AllowTime"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
