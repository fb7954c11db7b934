using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The Shop folder of the Server Explorer against the server stand-in (its data file holds an
    /// active and a disabled product, paid in Cash and giving clan coins).
    /// </summary>
    public class ShopTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ShopTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static object Cell(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetValue(row);

        [Fact]
        public async Task Products_list_shows_the_stored_products_and_disable_is_offered_only_for_an_active_one()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode shop = explorer.Tree.Single(node => node.Title == "Shop");
                Assert.Equal(new[] { "Products list", "Purchases" }, shop.Children.Select(node => node.Title));
                ReportContext report = await manager.OpenReport(shop.Children[0].Report, explorer);

                Assert.Equal(2, report.Rows.Count);
                BLBase active = report.Rows.Single(row => (string)Cell(report, row, "StatusName") == "Active");
                BLBase disabled = report.Rows.Single(row => (string)Cell(report, row, "StatusName") == "Disabled");
                Assert.Equal(12346.ToString("N0") + " CLC", Cell(report, active, "Product"));
                Assert.Equal("20 EUR", Cell(report, active, "Price"));
                Assert.Equal(3, Cell(report, active, "Purchases"));

                var disable = (IAction)report.Descriptor.ActionTree[2];
                var activate = (IAction)report.Descriptor.ActionTree[1];
                report.Select(new[] { disabled });
                Assert.Equal(ActionState.Disabled, report.GetActionState(disable));
                Assert.NotEqual(ActionState.Disabled, report.GetActionState(activate));
                report.Select(new[] { active, disabled });
                Assert.NotEqual(ActionState.Disabled, report.GetActionState(disable));

                // Disable on the active product, answering Yes as the user does: the server keeps
                // the new status and the report shows it on reload.
                List<string> questions = null;
                OnUiThread(() =>
                {
                    questions = AnswerMessageBoxes(DialogResult.Yes);
                    report.Select(new[] { active });
                    report.RunAction(disable);
                    PumpUntil(() => questions.Count == 1);
                });
                Assert.Equal("Disable product?", questions[0]);
                Stopwatch watch = Stopwatch.StartNew();
                do
                    await report.LoadAsync();
                while (report.Rows.Any(row => (string)Cell(report, row, "StatusName") == "Active") && watch.ElapsedMilliseconds < 5000);
                Assert.All(report.Rows, row => Assert.Equal("Disabled", Cell(report, row, "StatusName")));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Purchases_load_with_the_status_the_user_chose_and_show_product_price_and_player()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode purchases = explorer.Tree.Single(node => node.Title == "Shop").Children.Single(node => node.Title == "Purchases");
                ReportContext report = await manager.OpenReport(purchases.Report, explorer);
                var approved = new BLBaseGUID(0L, 1L);
                var filter = report.CurrentFilter;
                ((ListSelector)filter.GetType().GetProperty("Status").GetValue(filter)).SelectItems(approved);
                await report.LoadAsync();

                var sent = (TPurchaseListFilter)filter.GetTransport();
                Assert.Equal<BLBaseGUID>(approved, Assert.Single(sent.status).GetBaseGUID());
                BLBase purchase = Assert.Single(report.Rows);
                Assert.Equal("500 CLC", Cell(report, purchase, "Product"));
                Assert.Equal("1 EUR", Cell(report, purchase, "Price"));
                Assert.Equal("Approved", Cell(report, purchase, "Status"));
                Assert.NotNull(Cell(report, purchase, "PlayerLink"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
        /// <summary>
        /// Runs the steps on a thread of their own with a message loop of its own, where actions
        /// and message boxes open and the server's answers come back.
        /// </summary>
        private static void OnUiThread(Action steps)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SynchronizationContext.SetSynchronizationContext(new UiQueue());
                try { steps(); }
                catch (Exception e) { failure = e; }
                finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw failure;
        }

        private static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                ((UiQueue)SynchronizationContext.Current).RunPending();
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Answers each message box that opens on this thread, noting its text.
        /// </summary>
        private static List<string> AnswerMessageBoxes(DialogResult answer)
        {
            var texts = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            Thread owner = Thread.CurrentThread;
            timer.Tick += (sender, args) =>
            {
                // Mono serves every thread's timers in one loop: a timer left by an ended test
                // must not answer (and note) the boxes of the next one.
                if (!owner.IsAlive)
                {
                    timer.Stop();
                    return;
                }
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                {
                    if (box.DialogResult != DialogResult.None)
                        continue;
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(box) ?? box.Text);
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            return texts;
        }

        private sealed class UiQueue : SynchronizationContext
        {
            private readonly System.Collections.Concurrent.ConcurrentQueue<Action> pending = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback callback, object state) => pending.Enqueue(() => callback(state));

            public void RunPending()
            {
                while (pending.TryDequeue(out Action action))
                    action();
            }
        }
    }
}
