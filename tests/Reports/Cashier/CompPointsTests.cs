/*
 * Opens the reports under Cashier, Settings, Comp points of the Server Explorer tree through
 * ReportSteps and checks the rows the server holds. It then edits the comp points settings in
 * their properties window. That edit runs on the UI thread through UiSteps.OnUiThread, because the
 * default action opens a window there. The new value is set on the property grid's selected
 * object, the window is closed with OK, and ReloadUntil reloads the report until the flag reads as
 * flipped.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The Cashier settings' "Comp points" folder of the Server Explorer against the server
    /// stand-in, and the edit of the comp points settings.
    /// </summary>
    public class CompPointsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared by all tests of the class as an xunit class fixture.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public CompPointsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// The four titles form the tree path from the Cashier folder down to the report.
        /// </summary>
        private static Task<ReportContext> Open(ControllersManager manager, IServer admin, string title)
        {
            return ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Settings", "Comp points", title);
        }

        [Fact]
        public async Task Comp_points_reports_show_the_stored_rows()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // One manager serves all five reports opened in this test.
                var manager = new ControllersManager();
                ReportContext settings = await Open(manager, admin, "Settings");
                Assert.Single(settings.Rows);

                ReportContext rates = await Open(manager, admin, "Exchange rates");
                BLBase rate = Assert.Single(rates.Rows);
                Assert.Equal("EUR", ReportCells.Cell(rates, rate, "CurrencyCode"));

                ReportContext exchanges = await Open(manager, admin, "Exchanges");
                Assert.Contains(exchanges.Rows, row => ReportCells.Cell(exchanges, row, "ExchangeType").ToString() == "Free cash");

                ReportContext transfers = await Open(manager, admin, "Remote transfers");
                Assert.Contains(transfers.Rows, row => ReportCells.Cell(transfers, row, "RemoteSystem").Equals("North Casino"));

                ReportContext summary = await Open(manager, admin, "Summary");
                // The house balance cell holds a Money, so its Value is compared as a decimal.
                Assert.Equal(12000m, ((Money)ReportCells.Cell(summary, Assert.Single(summary.Rows), "HouseBalance")).Value);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// The properties window is titled with the settings' caption and lists their own
        /// properties, none of the business-object base classes' (server, constants...).
        /// </summary>
        [Fact]
        public async Task Comp_points_settings_edited_in_their_titled_window_are_saved_and_shown_again()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext settings = await Open(new ControllersManager(), admin, "Settings");
                // The stored flag is read first and the test sets its opposite, so the test passes
                // whichever value earlier runs left on the shared server.
                bool enabled = (bool)ReportCells.Cell(settings, settings.Rows.Single(), "CompPointsEnabled");
                UiSteps.OnUiThread(() =>
                {
                    settings.Select(new[] { settings.Rows.Single() });
                    settings.RunDefaultAction();
                    // UiSteps.PropertiesWindow finds the window that the default action opened.
                    Form editor = UiSteps.PropertiesWindow();
                    Assert.Equal("Comp Points Settings", editor.Text);
                    Assert.Equal(new[] { "Common", "Enable comp points" }, UiSteps.GridItems(editor).Select(item => item.Label));
                    // The value is set by reflection on the grid's selected object, without going
                    // through the grid's editors.
                    object editable = editor.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    editable.GetType().GetProperty("CompPointsEnabled").SetValue(editable, !enabled);
                    // DialogResult is set to OK before Close, so the window counts as confirmed;
                    // the reload below checks that the value was saved.
                    editor.DialogResult = DialogResult.OK;
                    editor.Close();
                });
                // The save may land after the window closes, so the report is reloaded until the
                // cell shows the new value.
                await ReportSteps.ReloadUntil(settings, () => Equals(ReportCells.Cell(settings, settings.Rows.Single(), "CompPointsEnabled"), !enabled));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
