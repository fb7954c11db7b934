/*
 * Logs in to the fixture's game server as admin, opens the Imported operations report from the
 * Server Explorer's Cashier folder, and checks the filter the report would send and the single row
 * it loads. It then builds batches in memory, wraps each one as the report's target object and
 * reads its Status column. The status rule is therefore checked without the server storing these
 * batches. Logout sits in finally, so the session ends even when an assertion fails.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The imported operations report of the Cashier folder: its paged period filter and the status
    /// of a batch from its item counts.
    /// </summary>
    public class ImportedOperationsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ImportedOperationsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Report_asks_for_a_page_of_the_period_and_shows_a_batch_in_progress_until_all_items_are_processed()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == "Imported operations");
                ReportContext report = await manager.OpenReport(node.Report, explorer);

                var filter = (TRepPeriodFilter)report.GetTransportFilter();
                // The filter asks for one page of records: its record limit equals the report's
                // page size.
                Assert.Equal(ReportContext.PAGE_SIZE, filter.maxCountRecord);
                Assert.NotNull(filter.reportPeriod);
                // The fixture's data holds one batch, so Assert.Single fails if the report loaded
                // none or several; its total item count is 12.
                Assert.Equal(12, ReportCells.Cell(report, Assert.Single(report.Rows), "TotalItemsNumber"));

                // Every batch built here has a total of 10 items, so only the failed and succeeded
                // counts vary between the checks below.
                TDataImportBatch Batch(int failed, int succeeded) => new TDataImportBatch
                {
                    admin = new TAdminLogin { loginName = "admin" }, comment = "line 1\nline 2",
                    failedItemsNumber = failed, succeededItemsNumber = succeeded, totalItemsNumber = 10
                };
                // Wraps the batch as the descriptor's target business object for the logged-in
                // server, then reads the Status column from it the same way the grid would.
                object Status(TDataImportBatch batch) => report.Columns.Single(column => column.Name == "Status")
                    .GetValue((BLBase)Server.CreateObject(batch, admin, new[] { report.Descriptor.TargetObjectType }));
                // With a total of 10: 3 failed plus 5 succeeded makes 8, short of 10, so In
                // progress. 3 plus 7 and 0 plus 10 both reach 10, so Completed, whether or not
                // items failed.
                Assert.Equal("In progress", Status(Batch(3, 5)));
                Assert.Equal("Completed", Status(Batch(3, 7)));
                Assert.Equal("Completed", Status(Batch(0, 10)));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
