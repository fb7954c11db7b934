/*
 * Checks the Shop folder of the Server Explorer against the fixture's game server: the products
 * list and its enable or disable actions, the purchases list with a status filter, and saving a
 * product through the product window's view model. Every test logs in as the admin and logs out in
 * finally. The class fixture shares one server among the tests, and the first test disables a
 * product. The last test therefore sets that product back to Active before it checks that an
 * unchanged save keeps the status. The product window's types are reached by reflection on the
 * reports assembly, so the test can build the view model without opening any window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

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

        [Fact]
        public async Task Products_list_shows_the_stored_products_and_disable_is_offered_only_for_an_active_one()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode shop = explorer.Tree.Single(node => node.Title == "Shop");
                // The folder's children are checked in order. Index 0 is therefore the products
                // list that is opened next.
                Assert.Equal(new[] { "Products list", "Purchases" }, shop.Children.Select(node => node.Title));
                ReportContext report = await manager.OpenReport(shop.Children[0].Report, explorer);

                Assert.Equal(2, report.Rows.Count);
                // Cell, imported from ReportCells, returns the raw cell value. Statuses are cast
                // to string, and the purchase count is compared as a number.
                BLBase active = report.Rows.Single(row => (string)Cell(report, row, "StatusName") == "Active");
                BLBase disabled = report.Rows.Single(row => (string)Cell(report, row, "StatusName") == "Disabled");
                // The amount is formatted with the current culture's N0 pattern, so the expected
                // group separator matches on any test machine.
                Assert.Equal(12346.ToString("N0") + " CLC", Cell(report, active, "Product"));
                Assert.Equal("20 EUR", Cell(report, active, "Price"));
                // The purchase count is compared as a boxed integer, so a string "3" would not
                // match.
                Assert.Equal(3, Cell(report, active, "Purchases"));

                // The actions are taken by their position in the action tree: index 1 is activate
                // and index 2 is disable. Reordering the tree breaks these casts or the
                // expectations.
                var disable = (IAction)report.Descriptor.ActionTree[2];
                var activate = (IAction)report.Descriptor.ActionTree[1];
                // A disabled product alone can be activated but not disabled again.
                report.Select(new[] { disabled });
                Assert.Equal(ActionState.Disabled, report.GetActionState(disable));
                Assert.NotEqual(ActionState.Disabled, report.GetActionState(activate));
                // A mixed selection still enables disable, because one of the selected products is
                // active.
                report.Select(new[] { active, disabled });
                Assert.NotEqual(ActionState.Disabled, report.GetActionState(disable));

                // Disable on the active product, answering Yes as the user does: the server keeps
                // the new status and the report shows it on reload.
                List<string> questions = null;
                // The Yes answer is registered before the action runs. Pumping stops once the
                // single confirmation has been recorded.
                UiSteps.OnUiThread(() =>
                {
                    questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    report.Select(new[] { active });
                    report.RunAction(disable);
                    UiSteps.PumpUntil(() => questions.Count == 1);
                });
                Assert.Equal("Disable product?", questions[0]);
                // Status changes reach the server asynchronously. The report is reloaded until no
                // Active row remains, or until 5 seconds pass.
                Stopwatch watch = Stopwatch.StartNew();
                do
                    await report.LoadAsync();
                while (report.Rows.Any(row => (string)Cell(report, row, "StatusName") == "Active") && watch.ElapsedMilliseconds < 5000);
                // All rows are checked, so the product that was already disabled must still show
                // Disabled after the reload.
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
                // The status selector is read by reflection under the name Status and limited to
                // this one GUID. The following LoadAsync then sends it.
                var approved = new BLBaseGUID(0L, 1L);
                var filter = report.CurrentFilter;
                ((ListSelector)filter.GetType().GetProperty("Status").GetValue(filter)).SelectItems(approved);
                await report.LoadAsync();

                // The transport built from the same filter must carry exactly the chosen status. A
                // single row comes back for it.
                var sent = (TPurchaseListFilter)filter.GetTransport();
                Assert.Equal<BLBaseGUID>(approved, Assert.Single(sent.status).GetBaseGUID());
                BLBase purchase = Assert.Single(report.Rows);
                Assert.Equal("500 CLC", Cell(report, purchase, "Product"));
                Assert.Equal("1 EUR", Cell(report, purchase, "Price"));
                Assert.Equal("Approved", Cell(report, purchase, "Status"));
                // A purchase must link to its player. Only the presence of the link is checked,
                // not where it leads.
                Assert.NotNull(Cell(report, purchase, "PlayerLink"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task An_active_product_edited_and_saved_unchanged_stays_active()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // The view model of the product window (WPF), built as ProductActionLogic builds it.
                Assembly reports = typeof(Product).Assembly;
                const string shop = "Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.";
                var id = new BLBaseGUID("901");
                // The repository is created with the admin server as its only constructor
                // argument, so its calls go to the logged-in session.
                object repository = Activator.CreateInstance(reports.GetType(shop + "ShopRepository"), admin);
                // Calls a repository method by name. The method must return
                // Task<AsyncCallEventArgs>, or the cast throws.
                Task<AsyncCallEventArgs> Call(string method, params object[] args) =>
                    (Task<AsyncCallEventArgs>)repository.GetType().GetMethod(method).Invoke(repository, args);
                // Active again, whichever of this class's tests ran first.
                await Call("UpdateProductStatus", new[] { id }, ProductStatus.Active);
                // The lookup properties are set to empty dictionaries so that the view model gets
                // non-null tables even though no names are needed.
                object data = Activator.CreateInstance(reports.GetType(shop + "Products.ProductData"));
                data.GetType().GetProperty("FacesByDomains").SetValue(data, new Dictionary<string, IReadOnlyList<string>>());
                data.GetType().GetProperty("ProductTypeNames").SetValue(data, new Dictionary<ProductType, string>());
                data.GetType().GetProperty("PriceTypeNames").SetValue(data, new Dictionary<PriceType, string>());
                // The constructor may not be public, so the binding flags include NonPublic. The
                // arguments must be in the order id, repository, data.
                var editor = (AsyncSaveViewModel)Activator.CreateInstance(reports.GetType(shop + "Products.View.ProductViewModel"),
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { id, repository, data }, null);
                // The view model is loaded before saving, so it holds the product as the server
                // stores it.
                await ((IAsyncLoadViewModel)editor).Load();
                var saved = new TaskCompletionSource<bool>();
                // Saved completes the source with its success flag. WhenAny limits the wait to 10
                // seconds, and the assertion fails if the delay finishes first.
                editor.Saved += ok => saved.TrySetResult(ok);
                editor.SaveCommand.Execute(null);
                Assert.Same(saved.Task, await Task.WhenAny(saved.Task, Task.Delay(10000)));
                Assert.True(saved.Task.Result);

                // The product is read back from the server, not from the view model. A changed
                // status would therefore show here even if the view model still showed Active.
                AsyncCallEventArgs held = await Call("GetProduct", id);
                Assert.Equal(ProductStatus.Active, ((Product)Assert.Single(held.Objects)).Status);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
