/*
 * Opens Cashier settings reports from the Server Explorer tree, checks the cells they show and
 * drives their edit dialogs as a user would. Each test logs in as the admin and sometimes seeds
 * settings with a direct service call. It opens the report with OpenSettingsReport and reads cells
 * by column name through Value. Edit tests call RunDefaultActionInDialog, which selects the first
 * row, runs the default action, lets a timer hand the modal dialog to the test's delegate, and
 * then waits for the reload the server's answer brings. Every test logs out in a finally block, so
 * a failed assertion still ends the session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The Cashier settings reports opened from the Server Explorer tree against the server
    /// stand-in, and their edit actions with the dialogs driven as a user would.
    /// </summary>
    public class CashierSettingsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Sent as the period type of both resets when the wallet settings are seeded; the report
        /// then shows the play money period as "Day".
        /// </summary>
        private static readonly BLBaseGUID Day = new BLBaseGUID(0L, 1L);

        /// <summary>
        /// One fixture instance is shared by all tests of the class through xunit's class fixture,
        /// so they all work against the same server URL and its stored data.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public CashierSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Opens a new explorer on every call and walks Cashier, then Settings, then the given
        /// title. Single throws when a node is missing or doubled, so a renamed tree entry fails
        /// here rather than at a later assertion.
        /// </summary>
        private static async Task<ReportContext> OpenSettingsReport(ControllersManager manager, IServer admin, string title)
        {
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
            ExplorerTreeNode settings = explorer.Tree.Single(node => node.Title == "Cashier").Children.Single(node => node.Title == "Settings");
            return await manager.OpenReport(settings.Children.Single(node => node.Title == title).Report, explorer);
        }

        /// <summary>
        /// Returns the typed property value (bool, decimal, Money and so on), not the grid's text,
        /// which is why tests compare with typed values or call ToString.
        /// </summary>
        private static object Value(ReportContext report, BLBase row, string column)
        {
            return report.Columns.Single(property => property.Name == column).GetValue(row);
        }

        /// <summary>
        /// Runs the report's default action on its first row, doing in the dialog it opens what the
        /// user does, and waits for the reload that the server's answer brings.
        /// </summary>
        private static void RunDefaultActionInDialog(ReportContext report, Action<Form> user)
        {
            // The program's calls answer on the test's context, not on a Windows Forms one that a
            // dialog of another test's thread would own.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // Completed by the first RowsChanged after the dialog; TrySetResult ignores any
            // further raises.
            var reloaded = new TaskCompletionSource<bool>();
            Exception failure = null;
            report.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
            // A Windows Forms timer ticks on this thread's message loop, which the modal dialog
            // pumps while RunDefaultAction blocks. Polling every 50 ms is the only way the test
            // reaches the dialog, because control comes back only after the dialog closes.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // Takes the first modal form open at that tick; no other check ties it to this
                // report's action.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                if (dialog == null)
                    return;
                // Stopped before the delegate runs, so a later tick cannot drive the same dialog a
                // second time.
                timer.Stop();
                try
                {
                    user(dialog);
                }
                catch (Exception error)
                {
                    // The error is kept and rethrown after RunDefaultAction returns. The dialog is
                    // closed so that the call can return instead of waiting on a dialog nobody
                    // will answer.
                    failure = error;
                    dialog.Close();
                }
            };
            timer.Start();
            report.Select(new[] { report.Rows[0] });
            // Blocks until the dialog is closed by the delegate's OK or by the failure path above.
            report.RunDefaultAction();
            timer.Dispose();
            if (failure != null)
                throw failure;
            // The reload comes after the dialog closes; the five-second bound turns a missing
            // answer into the failed assertion below instead of a hang.
            bool answered = reloaded.Task.Wait(5000);
            WindowsFormsSynchronizationContext.AutoInstall = true;
            Assert.True(answered);
        }

        /// <summary>
        /// If the control carrying the caption is itself a T, as a check box holding its own text
        /// is, that control is returned. Otherwise the control that follows the label in
        /// UiSteps.All order is cast to T, so each editor must come right after its label. For
        /// example, the label "Tokens reset every" yields the next control as a NumericUpDown; a
        /// control of another type there throws InvalidCastException.
        /// </summary>
        private static T Editor<T>(Form dialog, string caption) where T : Control
        {
            List<Control> controls = UiSteps.All(dialog).ToList();
            Control label = controls.Single(control => control.Text == caption);
            return label is T own ? own : (T)controls[controls.IndexOf(label) + 1];
        }

        [Fact]
        public async Task Wallet_settings_card_shows_the_stored_settings_and_the_edit_dialog_sends_the_user_s_values()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // Seeds known settings through the service first, so the report's first read does
                // not depend on what earlier tests stored.
                await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_WALLET_EXCHANGE_SETTINGS, admin, new object[]
                {
                    new TWalletSettings
                    {
                        // Money travels as decimal text, so "1000" reaches the report as 1000m,
                        // which the last assertion checks again after the edit.
                        playMoneyResetPeriodCount = 1, playMoneyResetPeriodType = Day.CreateTransport(),
                        playMoneyResetValue = new TMoney { value = new TDecimal { value = "1000" } },
                        tokensResetPeriodType = Day.CreateTransport()
                    }
                }, null);
                ReportContext report = await OpenSettingsReport(manager, admin, "Wallet settings");
                Assert.IsType<LayoutReportGridContext>(report);
                BLBase settings = Assert.Single(report.Rows);
                // AllowWalletExchanges is not set in the seed, so it reads false before the dialog
                // turns it on.
                Assert.Equal(false, Value(report, settings, "AllowWalletExchanges"));
                Assert.Equal("Day", Value(report, settings, "PlayMoneyResetPeriodType").ToString());

                RunDefaultActionInDialog(report, dialog =>
                {
                    Editor<CheckBox>(dialog, "Allow wallet exchanges").Checked = true;
                    Editor<NumericUpDown>(dialog, "Tokens reset every").Value = 3;
                    // The assertion after the reload expects index 1 of this list to come back as
                    // "Week".
                    Editor<ComboBox>(dialog, "Tokens reset period").SelectedIndex = 1;
                    UiSteps.All(dialog).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                });

                // Rows are read again after the reload; the settings are still a single row.
                settings = Assert.Single(report.Rows);
                Assert.Equal(true, Value(report, settings, "AllowWalletExchanges"));
                Assert.Equal(3, Value(report, settings, "TokensResetPeriodCount"));
                Assert.Equal("Week", Value(report, settings, "TokensResetPeriodType").ToString());
                // The play money value is not touched in the dialog and still reads 1000m, so the
                // edit keeps the fields it did not change.
                Assert.Equal(1000m, Value(report, settings, "PlayMoneyResetValue"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task P2P_transfer_limits_edited_in_their_dialog_are_sent_with_the_other_wallets_limits()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // Two wallets are seeded: the first with limits enabled, a 7-day period and a
                // maximum single transfer of 50; the second with only a 1-day period.
                TGuid cash = new BLBaseGUID(0L, 1L).CreateTransport(), tokens = new BLBaseGUID(0L, 2L).CreateTransport();
                await SimplifiedServiceCall.CallAsync(MethodIdCM.UPDATE_COMMON_TRANSFER_LIMITS, admin, new object[]
                {
                    new[]
                    {
                        new TTransferLimits { wallet = cash, enabled = true, limitPeriodDays = 7, maxSingleTransfer = new TMoney { value = new TDecimal { value = "50" }, wallet = cash } },
                        new TTransferLimits { wallet = tokens, limitPeriodDays = 1 }
                    },
                    false
                }, null);
                ReportContext report = await OpenSettingsReport(manager, admin, "P2P transfers limits");
                // This report shows no filter panel.
                Assert.False(report.Descriptor.VisibleFilter);
                Assert.Equal(2, report.Rows.Count);
                // Money's text form carries two decimals, so the seeded 50 shows as "50.00".
                Assert.Equal("50.00", Value(report, report.Rows[0], "MaxSingleTransfer").ToString());

                // RunDefaultActionInDialog always edits Rows[0], the first wallet's limits.
                RunDefaultActionInDialog(report, dialog =>
                {
                    Editor<NumericUpDown>(dialog, "Max single transfer").Value = 75;
                    Editor<NumericUpDown>(dialog, "Transfers number for period").Value = 4;
                    UiSteps.All(dialog).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
                });

                Assert.Equal(2, report.Rows.Count);
                Assert.Equal(75m, ((Money)Value(report, report.Rows[0], "MaxSingleTransfer")).Value);
                Assert.Equal(4, Value(report, report.Rows[0], "TransfersNumberLimitForPeriod"));
                // The second wallet's 1-day period survives the first row's edit, which shows that
                // the other wallet's limits are sent along unchanged.
                Assert.Equal(1, Value(report, report.Rows[1], "LimitPeriodDays"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Deposit_limits_open_from_the_tree_and_their_editor_loads_every_limit_for_an_admin_of_every_face_to_edit()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // Nothing is seeded here; the rows come from the data the server fixture already
                // holds.
                ReportContext report = await OpenSettingsReport(manager, admin, "Deposit limits settings");
                BLBase limits = report.Rows.Single(row => Value(report, row, "Currency").ToString() == "USD");
                Assert.Equal("Visa", Value(report, limits, "PaymentSystemType").ToString());
                Assert.Equal(600m, ((CurrencyMoney)Value(report, limits, "MaxSingleDepositAmount")).Value);

                report.Select(new[] { limits });
                // Turned off only around RunDefaultAction. The editor is found open after the call
                // returns, so it is shown without blocking, unlike the dialogs above.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                report.RunDefaultAction();
                WindowsFormsSynchronizationContext.AutoInstall = true;
                Form editor = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Deposit limits");
                DataGridView grid = UiSteps.All(editor).OfType<DataGridView>().Single();
                // The editor's grid fills after it opens. The loop pumps messages every 10 ms
                // until a second row exists and its seventh cell has a value, or five seconds
                // pass. On a timeout the assertions below fail instead of the test hanging.
                for (DateTime deadline = DateTime.Now.AddSeconds(5); (grid.Rows.Count < 2 || grid.Rows[1].Cells[6].Value == null) && DateTime.Now < deadline; System.Threading.Thread.Sleep(10))
                    Application.DoEvents();
                // Cells are read by index: column 1 holds the currency code and column 3 the
                // formatted maximum single deposit, so the 600m shown in the report appears as
                // "600.00".
                Assert.Equal(new object[] { "EUR", "USD" }, grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[1].Value));
                Assert.Equal("600.00", grid.Rows[1].Cells[3].Value);
                Assert.False(grid.ReadOnly);
                Assert.True(UiSteps.All(editor).OfType<Button>().Single(button => button.Text == "Save").Enabled);
                // Closed here so the non-modal editor does not stay open after the test.
                editor.Close();
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Transaction_fees_show_the_default_band_and_a_player_s_own()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext report = await OpenSettingsReport(new ControllersManager(), admin, "Transaction fees from players");
                // The null-conditional is needed because the default band's row has no player; the
                // row that has one is the player's own band.
                BLBase own = report.Rows.Single(row => Value(report, row, "Player")?.ToString() == "erin");
                Assert.Equal("Withdrawal", Value(report, own, "OperationType").ToString());
                Assert.Equal(1m, Value(report, own, "PercentFee"));
                // The only other row is the default band, flagged by the Default column.
                Assert.Equal(true, Value(report, report.Rows.Single(row => row != own), "Default"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
