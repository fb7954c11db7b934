/*
 * Checks the Requested reports list of the Server Explorer against the fixture's game server,
 * after logging in as the admin. Both tests open the list through OpenList, find rows by their
 * status text through Text, and log out in a finally block so each test ends its own session. The
 * first test covers the filter sent to the server, the filter summaries, which actions each status
 * enables, and deleting a completed request. The second test opens the details window and reads
 * its lines through reflection. All UI work, such as dialogs, actions and forms, runs inside
 * UiSteps.OnUiThread.
 */
using System.Diagnostics;
using System.Linq;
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
    /// The Requested reports folder against the server stand-in (its data file holds a completed
    /// game balance report and an export of operations still processing).
    /// </summary>
    public class RequestedReportsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public RequestedReportsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Finds the column whose Name matches exactly, and Single throws if there is none or more
        /// than one. It returns the display text, or null when the display value is null, so a
        /// comparison with an expected string fails rather than throws.
        /// </summary>
        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        private async Task<ReportContext> OpenList(ControllersManager manager, IServer admin)
        {
            // The descriptor builds the explorer tree for the logged-in admin server. The list
            // report is then opened from that explorer, so it shares the explorer's session.
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
            // Single on both levels makes the test fail at once if the folder or its child is
            // missing or appears twice.
            ExplorerTreeNode list = explorer.Tree.Single(node => node.Title == "Requested reports").Children.Single(child => child.Title == "Requested reports list");
            return await manager.OpenReport(list.Report, explorer);
        }

        [Fact]
        public async Task List_shows_each_request_with_its_filter_offers_actions_by_status_and_deletes_a_completed_one()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext report = await OpenList(manager, admin);
                // The report-type selector is not exposed on the filter's type, so it is read by
                // the property name ReportType and cast to ListSelector before this GUID is
                // selected.
                var exportType = new BLBaseGUID(0L, 3L);
                ((ListSelector)report.CurrentFilter.GetType().GetProperty("ReportType").GetValue(report.CurrentFilter)).SelectItems(exportType);
                // GetTransport builds the object that is sent to the server. Assert.Single
                // requires that exactly the one chosen report type goes out, and that it carries
                // the same GUID.
                var sent = (TRequestedReportsFilter)report.CurrentFilter.GetTransport();
                Assert.Equal<BLBaseGUID>(exportType, Assert.Single(sent.reportType).GetBaseGUID());

                // No reload happens between the selection and this count. All three requests of
                // the opening load are present: one Completed, one Processing and one Error.
                Assert.Equal(3, report.Rows.Count);
                // Each status occurs once, so Single also guards against a second row with the
                // same status.
                BLBase completed = report.Rows.Single(row => Text(report, row, "StatusString") == "Completed");
                BLBase processing = report.Rows.Single(row => Text(report, row, "StatusString") == "Processing");
                Assert.Equal("Game balance for coins", Text(report, completed, "ReportType"));
                Assert.Equal("Reporting period: " + new BLDateTimeRange(new System.DateTime(2026, 11, 1), new System.DateTime(2026, 11, 30))
                             + System.Environment.NewLine + "Currency: Clan coins", Text(report, completed, "FilterView"));
                // All wallets is no restriction: only the faces chosen describe the export.
                Assert.Equal("Faces: default", Text(report, processing, "FilterView"));
                // More than five names show as the first three and a count.
                BLBase failed = report.Rows.Single(row => Text(report, row, "StatusString") == "Error");
                // The faired request names seven faces here. The summary shows f1, f2 and f3, and
                // counts the other four as "and 4 more".
                Assert.Equal("Faces: f1, f2, f3 and 4 more", Text(report, failed, "FilterView"));

                // Looks up an action of the report by its caption. Single throws if no action has
                // that caption or if two actions do.
                IAction Action(string caption) => report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
                // Action state depends on the current selection. A completed request allows a
                // download but no cancel, while a processing one allows cancel but neither
                // download nor delete.
                report.Select(new[] { completed });
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Cancel request")));
                Assert.NotEqual(ActionState.Disabled, report.GetActionState(Action("Download as CSV")));
                report.Select(new[] { processing });
                Assert.NotEqual(ActionState.Disabled, report.GetActionState(Action("Cancel request")));
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Download as XLSX")));
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Delete report")));

                // Delete on both rows: only the completed one may go, and the question counts it alone.
                System.Collections.Generic.List<string> questions = null;
                // Dialogs and actions must run on the UI thread. The answer hook is installed
                // before RunAction, so the confirmation is caught and answered with Yes. Messages
                // are then pumped until exactly one question has been recorded.
                UiSteps.OnUiThread(() =>
                {
                    questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                    report.Select(new[] { completed, processing });
                    report.RunAction(Action("Delete report"));
                    UiSteps.PumpUntil(() => questions.Count == 1);
                });
                // Both rows are selected, but the question is in the singular, so it counts only
                // the completed row.
                Assert.Equal("Do you want to delete the selected report?", questions[0]);
                // The delete reaches the server asynchronously. The report is reloaded until it no
                // longer has three rows, or until 5 seconds pass, and the assertion below then
                // reports what is left.
                Stopwatch watch = Stopwatch.StartNew();
                do
                    await report.LoadAsync();
                while (report.Rows.Count == 3 && watch.ElapsedMilliseconds < 5000);
                // Sorting in descending order puts "Processing" before "Error" because P comes
                // after E. The test therefore does not depend on the order in which the server
                // returns the rows.
                Assert.Equal(new[] { "Processing", "Error" }, report.Rows.Select(row => Text(report, row, "StatusString")).OrderByDescending(text => text));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Details_window_shows_the_request_and_its_filters()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext report = await OpenList(manager, admin);
                BLBase processing = report.Rows.Single(row => Text(report, row, "StatusString") == "Processing");
                // Lines is filled inside the UI-thread block and read after that block returns.
                System.Collections.Generic.IReadOnlyList<(string, string)> lines = null;
                UiSteps.OnUiThread(() =>
                {
                    report.Select(new[] { processing });
                    // The default action on a selected request opens the details window, which is
                    // found among the open forms by its title.
                    report.RunDefaultAction();
                    Form details = null;
                    UiSteps.PumpUntil(() => (details = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Report request details")) != null);
                    // The window's Lines property is read by reflection as (label, value) pairs,
                    // and the window is closed before the block ends.
                    lines = (System.Collections.Generic.IReadOnlyList<(string, string)>)details.GetType().GetProperty("Lines").GetValue(details);
                    details.Close();
                });
                Assert.Contains(("Report type", "Export operations"), lines);
                Assert.Contains(("Status", "Processing"), lines);
                Assert.Contains(("Initiator", "admin"), lines);
                // A request that is still processing has no complete date, so its value is an
                // empty string, not a missing line.
                Assert.Contains(("Complete date", ""), lines);
                // The request's own filters come last, in order: wallets shown as All, then the
                // chosen faces.
                Assert.Equal(new[] { ("Wallets", "All"), ("Faces", "default") }, lines.Skip(lines.Count - 2));
                // Only the filters that were chosen are listed. There are no generic entries for
                // visible columns or for filters.
                Assert.DoesNotContain(lines, line => line.Item1 == "Visible columns" || line.Item1 == "Filters");
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
