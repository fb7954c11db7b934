/*
 * Each test logs in as the fixture's admin and opens a Cashier folder report through the Server
 * Explorer tree with ReportSteps. It then finds rows by the text a column shows and checks cells,
 * action states, the filter sent, an exported file or a properties window. Row selection is report
 * state: State selects its row before asking, so an action's state always belongs to that one row.
 * Steps that open windows run on UiSteps' own window thread, and every test logs out in its
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The Cashier folder's chargebacks, adjustments, fraud players, withdrawals to export,
    /// ecoPays withdrawals, exchanges, counters and promotional codes opened from the Server
    /// Explorer's tree against the server stand-in.
    /// </summary>
    public class CashierFolderReportsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// One server per test class, shared by its tests, so rows changed by one test, such as the
        /// ecoPays withdrawal marked processed, stay changed for the others.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public CashierFolderReportsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Selects only the given row, then asks for the state of the single action with that
        /// caption; the selection stays after the call.
        /// </summary>
        private static ActionState State(ReportContext report, BLBase row, string caption)
        {
            report.Select(new[] { row });
            // Single throws if no action, or more than one, has the caption, so a renamed caption
            // fails here rather than at the assertion.
            return report.GetActionState(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption));
        }

        private static BLBase Row(ReportContext report, string column, string value)
        {
            // Matches a row whose cell text equals the value, skipping null cells; Single makes
            // zero or several matches throw, so a bare Row call already asserts that exactly one
            // row shows the value.
            return report.Rows.Single(row => ReportCells.Cell(report, row, column)?.ToString() == value);
        }

        /// <summary>
        /// A chargeback offers its payment means; the adjustments show who made them and the fraud
        /// players' accounting filter is sent as the one its method takes.
        /// </summary>
        [Fact]
        public async Task Chargebacks_adjustments_and_fraud_players_show_the_stored_rows()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Logging out in finally ends the session even when an assertion throws, so the next
            // test starts without it.
            try
            {
                var manager = new ControllersManager();
                // One ControllersManager opens every report of the test.
                ReportContext chargebacks = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Chargebacks");
                BLBase chargeback = Row(chargebacks, "UserLogin", "dave");
                Assert.Equal(ActionState.Enabled, State(chargebacks, chargeback, "View payment means"));

                ReportContext jackpots = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Jackpot adjustments");
                BLBase jackpot = Row(jackpots, "JackpotName", "Mega jackpot");
                Assert.Equal("Manual adjustment", ReportCells.Cell(jackpots, jackpot, "Type").ToString());

                ReportContext cash = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Cash adjustments");
                // No assertion follows: Row throws unless exactly one adjustment carries this
                // comment.
                Row(cash, "Comment", "Goodwill");
                ReportContext bonus = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Bonus money adjustments");
                Row(bonus, "Comment", "Birthday bonus");

                ReportContext fraud = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Fraud players");
                Row(fraud, "PlayerAccount", "dave");
                // Only the filter's type is checked, not its contents.
                Assert.IsType<TAccountingFilter>(fraud.GetTransportFilter());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// An affiliate's ecoPays withdrawal (no player) is exported to the file chosen with the
        /// affiliate's login as the client's account at the merchant and its amount in one column,
        /// then marked processed.
        /// </summary>
        [Fact]
        public async Task EcoPays_export_writes_an_affiliate_s_withdrawal_as_one_CSV_line_and_marks_it_processed()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext report = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Cashier", "ecoPays withdrawals export");
                // Only the affiliate's row is selected, so the export covers that one withdrawal.
                report.Select(new[] { Row(report, "Account", "north-partner") });
                // A new file name for each run; the file is deleted once read.
                string path = Path.Combine(Path.GetTempPath(), "ecopays-" + Guid.NewGuid().ToString("N") + ".csv");
                // The expected batch column is today's UTC date as yyyyMMdd, read from the same
                // TimeZoneManager the client uses.
                string batch = TimeZoneManager.Instance.GetUtcNow().ToString("yyyyMMdd");
                // SaveAs runs the export on its own window thread, types the path into the Save As
                // dialog and waits until the file exists.
                UiSteps.SaveAs(path, () => report.RunAction(ReportSteps.Action(report, "Export to file")));
                // Compared exactly, including the single trailing newline, so any second line or
                // extra column fails.
                Assert.Equal("110000123456,1100777654321,north-partner,F31E12," + batch + ",1250,EUR\n", File.ReadAllText(path));
                File.Delete(path);
                // The status changes on the server, so the report is reloaded for up to 5 seconds
                // until the row, looked up again after each load, reads Processed.
                await ReportSteps.ReloadUntil(report, () => ReportCells.Cell(report, Row(report, "Account", "north-partner"), "Status").ToString() == "Processed");
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// The withdrawals to export, the wallets and game bonus exchanges and the players' TM
        /// adjustments show the stored rows.
        /// </summary>
        [Fact]
        public async Task Withdrawals_to_export_exchanges_and_TM_adjustments_show_the_stored_rows()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                ReportContext withdrawals = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Export withdrawals (BankWire for Renlelix)");
                // Compared without ToString, so the cell must be exactly this string.
                Assert.Equal("SBIN0001024", ReportCells.Cell(withdrawals, Row(withdrawals, "UserLogin", "erin"), "BankIFSCCode"));
                ReportContext exchanges = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Wallets exchanges");
                Assert.Equal("CLC", ReportCells.Cell(exchanges, Row(exchanges, "UserLogin", "erin"), "TargetCurrencyCode"));
                ReportContext bonuses = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Game bonus exchanges");
                Assert.Equal("Bonus to cash", ReportCells.Cell(bonuses, Row(bonuses, "PlayerLink", "alice"), "OperationType").ToString());
                ReportContext adjustments = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Player TM adjustments");
                Assert.Equal("Satellite seat refund", ReportCells.Cell(adjustments, Row(adjustments, "Player", "erin"), "Comment"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// The counters show their kind and period type by name; an inactive promotional code can
        /// be opened and activated, not deactivated; it opens titled with its name, its fields named
        /// and shown as the promotional codes report shows them, its lists as their items (ids by
        /// name, amounts with their currency), no value as a class name.
        /// </summary>
        [Fact]
        public async Task Counters_and_promotional_codes_show_the_stored_rows_and_an_inactive_code_can_only_be_activated()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                // The path goes through Settings; ReportSteps opens any report on the way with its
                // first row selected.
                ReportContext counters = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Settings", "Counters");
                BLBase counter = Row(counters, "CounterType", "Deposits");
                Assert.Equal("Month", ReportCells.Cell(counters, counter, "PeriodType").ToString());

                ReportContext codes = await ReportSteps.OpenServerExplorerReport(manager, admin, "Cashier", "Settings", "Promotional codes");
                BLBase inactive = Row(codes, "Name", "EASTCODE");
                Assert.Equal(ActionState.Enabled, State(codes, inactive, "Open promotional code"));
                Assert.Equal(ActionState.Enabled, State(codes, inactive, "Activate promotional code"));
                // Any state other than Enabled passes here.
                Assert.NotEqual(ActionState.Enabled, State(codes, inactive, "Deactivate promotional code"));
                // Running the action opens a window, so this runs on its own window thread, which
                // must also close it.
                UiSteps.OnUiThread(() =>
                {
                    codes.RunAction(ReportSteps.Action(codes, "Open promotional code"));
                    // Waits up to 10 seconds for a form that holds a property grid.
                    Form window = UiSteps.PropertiesWindow();
                    Assert.Equal("EASTCODE", window.Text);
                    List<GridItem> items = UiSteps.GridItems(window);
                    // Each label must appear exactly once at any depth of the grid, and the
                    // values' text is compared in the order of the labels.
                    Assert.Equal(new[] { "Inactive", "east-agent", "Flat amount", "Once", "default", "Visa", "€10.00, $15.00" },
                        new[] { "Status", "Referrer", "Reward", "Usage type", "Allowed faces", "Allowed payment systems", "Min deposit amount" }.Select(label => items.Single(item => item.Label == label).Value.ToString()));
                    // A value shown as its type's full name, which contains a namespace prefix,
                    // fails the test.
                    Assert.DoesNotContain(items, item => $"{item.Value}".Contains("System.") || $"{item.Value}".Contains("Com.Torsatra."));
                    // Closed before the window thread ends, so no window of this test stays open
                    // for the next.
                    window.Close();
                });
            }
            finally
            {
                // Runs even when an assertion above fails.
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
