/*
 * Tests for the Server Explorer's cashier reports, logged in as admin on the GameServerFixture's
 * server. They check loaded rows, column values, action states and filters. Two tests drive real
 * edit forms and make the test thread act as the UI thread. They install the UiThread
 * synchronization context, so continuations the forms post run only when the test pumps. They open
 * reports on a pool thread with Task.Run, then pump in bounded loops until a form, a control or a
 * server change appears. Server changes are seen through SimplifiedServiceCall.ObjectsChanged and
 * failed calls through CallFailed. Every handler, context, form and session is restored or closed
 * in finally.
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
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The cashier history reports of the Server Explorer (transactions, deposits) and the payment
    /// means list against the server stand-in, and the payment means form opened from a row.
    /// </summary>
    public class CashierHistoryTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by all tests of the class through IClassFixture.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public CashierHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Opens a new explorer on each call and looks only at the direct children of the Cashier
        /// folder; Single throws on a missing or duplicated title, and reports under Settings need
        /// the longer path used further down.
        /// </summary>
        private static async Task<ReportContext> OpenCashierReport(ControllersManager manager, IServer admin, string title)
        {
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
            ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == title);
            return await manager.OpenReport(node.Report, explorer);
        }

        /// <summary>
        /// Matches the column property by its Name, not its caption, and reads the raw value from
        /// the row.
        /// </summary>
        private static object Value(ReportContext report, BLBase row, string column)
        {
            return report.Columns.Single(property => property.Name == column).GetValue(row);
        }

        /// <summary>
        /// Searches the descriptor's ActionTree for the single IAction with this caption and asks
        /// its state for the current selection.
        /// </summary>
        private static ActionState State(ReportContext report, string caption)
        {
            return report.GetActionState(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption));
        }

        /// <summary>
        /// The test's thread as the program's UI thread: what the calls post is run when it pumps.
        /// </summary>
        private sealed class UiThread : System.Threading.SynchronizationContext
        {
            /// <summary>
            /// A concurrent queue, because Post can be called from pool threads while Pump drains
            /// it on the test thread.
            /// </summary>
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            /// <summary>
            /// Post only queues the callback, so nothing posted runs until the test calls Pump.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback callback, object state) => posted.Enqueue(() => callback(state));

            /// <summary>
            /// Handles pending window messages such as timer ticks, clicks and closes, then runs
            /// every queued callback, including ones queued meanwhile, and sleeps 10 ms; a loop of
            /// 1000 pumps therefore waits at least about ten seconds.
            /// </summary>
            public void Pump()
            {
                Application.DoEvents();
                while (posted.TryDequeue(out Action action))
                    action();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Transactions and deposits load the stored operations with the statuses the admin picks
        /// and show them by name; only a locked transaction can be committed or rolled back.
        /// </summary>
        [Fact]
        public async Task Transactions_and_deposits_load_with_the_chosen_statuses_and_only_locked_ones_can_be_committed()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                ReportContext transactions = await OpenCashierReport(manager, admin, "Transactions");
                // Assert.Single fails unless exactly one transaction is loaded, and it returns
                // that row.
                BLBase transaction = Assert.Single(transactions.Rows);
                Assert.Equal("Locked", Value(transactions, transaction, "Status").ToString());
                Assert.Equal("Deposit", Value(transactions, transaction, "OperationsSelector").ToString());
                // ElapsedTime is compared as a TimeSpan of 1.5 seconds, not as text.
                Assert.Equal(TimeSpan.FromSeconds(1.5), Value(transactions, transaction, "ElapsedTime"));

                transactions.Select(new[] { transaction });
                Assert.Equal(ActionState.Enabled, State(transactions, "Commit transaction"));

                var filter = (TTransactionFilter)transactions.GetTransportFilter();
                // The filter sent for this load sets neither a status nor player guid attributes.
                Assert.Null(filter.status);
                Assert.Null(filter.playerAttributes.guidAttributes);

                ReportContext deposits = await OpenCashierReport(manager, admin, "Deposits");
                BLBase deposit = Assert.Single(deposits.Rows);
                Assert.Equal("Completed", Value(deposits, deposit, "Status").ToString());
                deposits.Select(new[] { deposit });
                // NotEqual accepts any state but Enabled, for a deposit that is already Completed.
                Assert.NotEqual(ActionState.Enabled, State(deposits, "Manual approve"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// The payment means list shows the stored payment means; opening one shows its stored
        /// values with the card number hidden, refuses a value that breaks the rules of its
        /// property and sends the edited values.
        /// </summary>
        [Fact]
        public void Payment_means_open_from_the_list_with_the_stored_values_and_save_only_valid_ones()
        {
            // Synchronous on purpose: the test's own thread must stay the UI thread, which
            // awaiting here could give up, so async calls are blocked on with GetResult.
            IServer admin = ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword).GetAwaiter().GetResult();
            var updated = new List<ObjectsChangedEventArgs>();
            // Collects every change event; the checks below keep only those whose types include
            // the report's target type.
            EventHandler<ObjectsChangedEventArgs> changed = (sender, e) => updated.Add(e);
            SimplifiedServiceCall.ObjectsChanged += changed;
            // The form's calls answer on this thread, as on the program's UI thread.
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            var ui = new UiThread();
            // Answers the error box as the user would, for this test only: the xunit thread lives on.
            var answer = new Timer { Interval = 50 };
            answer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                    box.DialogResult = DialogResult.OK;
            };
            // Stops Windows Forms from installing its own context over UiThread when controls are
            // created on this thread; it is set back in finally.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                // Run on a pool thread so the report's awaits do not post to the UiThread context,
                // which nobody pumps while GetResult blocks this thread.
                ReportContext report = Task.Run(() => OpenCashierReport(new ControllersManager(), admin, "Payment means")).GetAwaiter().GetResult();
                BLBase item = Assert.Single(report.Rows);
                Assert.Equal("Active", Value(report, item, "StatusName"));
                // Only the last four digits of the number are shown.
                Assert.Equal("****1111", Value(report, item, "Number"));

                report.Select(new[] { item });
                // The default action on the selected row opens the payment means form.
                report.RunDefaultAction();
                Form form = null;
                // Pumps up to 1000 times until a form titled Payment means that also contains a
                // Holder name control is open.
                for (int i = 0; i < 1000 && (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Payment means"
                    && UiSteps.All(f).Any(control => control.Text == "Holder name"))) == null; i++)
                    ui.Pump();
                Assert.NotNull(form);
                List<Control> controls = UiSteps.All(form).ToList();
                Assert.DoesNotContain(controls, control => control.Text == "Card number");
                // The editor is taken as the control right after its label in UiSteps.All order,
                // so that order must keep each label before its field.
                Control holder = controls[controls.IndexOf(controls.Single(control => control.Text == "Holder name")) + 1];
                Assert.Equal("Carol Card", holder.Text);

                // The name is longer than twenty letters, so saving it must fail with an error box
                // that the timer answers.
                holder.Text = "A name longer than twenty letters";
                Button save = controls.OfType<Button>().Single(button => button.Text == "Save");
                // What counts is that nothing is sent.
                answer.Start();
                save.PerformClick();
                // A fixed 20 pumps give the refused save and its error box time to run before the
                // check that nothing was sent.
                for (int i = 0; i < 20; i++)
                    ui.Pump();
                Assert.DoesNotContain(updated, e => e.Types.Contains(report.Descriptor.TargetObjectType));

                holder.Text = "Carol Smith";
                save.PerformClick();
                // After a valid name, pumps until a change event for the payment means type
                // arrives, up to 1000 times.
                for (int i = 0; i < 1000 && !updated.Any(e => e.Types.Contains(report.Descriptor.TargetObjectType)); i++)
                    ui.Pump();
                Assert.Contains(updated, e => e.Types.Contains(report.Descriptor.TargetObjectType));
                // Closing after the save goes through the WPF dispatcher, which Mono lacks.
                form.Close();
            }
            finally
            {
                // The timer and handler are released before the old context and AutoInstall are
                // restored and the session is closed.
                answer.Dispose();
                SimplifiedServiceCall.ObjectsChanged -= changed;
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                WindowsFormsSynchronizationContext.AutoInstall = true;
                ServerManager.Instance.Logout(admin).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Every history report of the Cashier folder, and the exchange rates, opens from the tree
        /// with the filter its descriptor names and loads from the server without an error.
        /// </summary>
        [Fact]
        public async Task Every_cashier_history_report_opens_from_the_tree_and_loads()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var failures = new List<string>();
            // Records the message of each failed call; a failure without an Error adds null.
            EventHandler<AsyncCallEventArgs> failed = (sender, e) => failures.Add(e.Error?.Message);
            SimplifiedServiceCall.CallFailed += failed;
            try
            {
                var manager = new ControllersManager();
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode cashier = explorer.Tree.Single(folder => folder.Title == "Cashier");
                ExplorerTreeNode rates = cashier.Children.Single(node => node.Title == "Settings").Children.Single(node => node.Title == "Currency exchange rates");
                // Folders such as Settings have no Report and are skipped; the exchange rates
                // report from Settings is added to the list.
                foreach (ExplorerTreeNode node in cashier.Children.Where(node => node.Report != null).Concat(new[] { rates }))
                {
                    ReportContext report = await manager.OpenReport(node.Report, explorer);
                    // Each report's current filter must be of the type its descriptor names.
                    Assert.IsType(node.Report.FilterReportType, report.CurrentFilter);
                    // Checked after each report, so the message names the first report whose load
                    // failed; failures are never cleared, so every later report fails too.
                    Assert.True(failures.Count == 0, node.Title + ": " + string.Join(", ", failures));
                }
            }
            finally
            {
                SimplifiedServiceCall.CallFailed -= failed;
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// The exchange rate of a currency is edited in its form from the rates report: a rate
        /// out of the valid range cannot be saved, a valid one is sent to the server, and no
        /// provider rate asked for before the save overwrites it.
        /// </summary>
        [Fact]
        public void Exchange_rate_edited_in_its_form_is_saved_only_when_valid()
        {
            IServer admin = ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword).GetAwaiter().GetResult();
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            var ui = new UiThread();
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(ui);
            // Declared outside try so finally can close the form even after a failed assertion.
            Form form = null;
            try
            {
                // Opened on a pool thread for the same reason as the payment means report: this
                // thread is blocked until the report is ready.
                ReportContext report = Task.Run(async () =>
                {
                    var manager = new ControllersManager();
                    ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                    ExplorerTreeNode settings = explorer.Tree.Single(node => node.Title == "Cashier").Children.Single(node => node.Title == "Settings");
                    return await manager.OpenReport(settings.Children.Single(node => node.Title == "Currency exchange rates").Report, explorer);
                }).GetAwaiter().GetResult();
                report.Select(new[] { Assert.Single(report.Rows) });
                report.RunDefaultAction();
                ComboBox currencies = null;
                // Waits until the form is open and its first combo box has items, with the first
                // combo box found again on each pump.
                for (int i = 0; i < 1000 && (currencies == null || currencies.Items.Count == 0); i++)
                {
                    ui.Pump();
                    form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Edit exchange rates");
                    currencies = form == null ? null : UiSteps.All(form).OfType<ComboBox>().First();
                }
                Assert.Equal("USD", currencies.Text);
                List<Control> controls = UiSteps.All(form).ToList();
                TextBox rate = controls.OfType<TextBox>().Single();
                Button save = controls.OfType<Button>().Single(button => button.Text == "Save");
                Assert.Equal(1.1m, decimal.Parse(rate.Text));
                // Save stays disabled until the rate is changed.
                Assert.False(save.Enabled);

                controls.OfType<CheckBox>().Single().Checked = true;
                controls.OfType<ComboBox>().Last().SelectedIndex = 0;
                Button getRate = controls.OfType<Button>().Single(button => button.Text == "Get rate");
                // Get rate is clicked twice before a rate is typed; answers posted back to this
                // thread run only during the pumps after Save, so the later check on the box shows
                // they do not replace the saved 1.25.
                getRate.PerformClick();
                getRate.PerformClick();
                // ToString and decimal.Parse both use the current culture, so the typed text reads
                // back as the same decimal.
                rate.Text = 0m.ToString();
                Assert.False(save.Enabled);
                rate.Text = 1.25m.ToString();
                Assert.True(save.Enabled);
                save.PerformClick();
                // Pumps at least 100 times even when Save is disabled at once, so late answers get
                // their turn, and at most 1000 times.
                for (int i = 0; i < 1000 && (save.Enabled || i < 100); i++)
                    ui.Pump();
                Assert.Equal(1.25m, decimal.Parse(rate.Text));
                Assert.False(save.Enabled);

                // Read straight from the server on a pool thread, so the await does not post to
                // the UiThread context.
                AsyncCallEventArgs stored = Task.Run(() => SimplifiedServiceCall.CallAsync(MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_FOR_EDIT, admin, null, null)).GetAwaiter().GetResult();
                // The server stores the rate as the text "1.25".
                Assert.Equal("1.25", Assert.IsType<TCurrencyExchangeRateSettings>(Assert.Single(stored.Objects)).rate.rate.value);
            }
            finally
            {
                // The form is closed before the old synchronization context is restored.
                form?.Close();
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                WindowsFormsSynchronizationContext.AutoInstall = true;
                ServerManager.Instance.Logout(admin).GetAwaiter().GetResult();
            }
        }
    }
}
