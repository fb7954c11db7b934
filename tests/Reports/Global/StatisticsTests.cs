/*
 * Checks the Statistics list in the Requested reports folder against the fixture's game server.
 * The test stops the daily statistic, then deletes both statistics, answering each confirmation
 * with Yes. Run selects rows, runs an action on the UI thread and returns the one message it
 * answered. ReportSteps.ReloadUntil then waits until the server's change shows in the report. Text
 * and Row look up cells and rows by column name and statistic name, and both throw on a missing or
 * repeated match.
 */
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
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The statistics list of the Requested reports folder against the server stand-in (its data
    /// file holds an active daily rake statistic by wallet and face and a stopped monthly one).
    /// </summary>
    public class StatisticsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public StatisticsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static string Text(ReportContext report, BLBase row, string column) =>
            report.Columns.Single(property => property.Name == column).GetDisplayValue(row)?.ToString();

        private static BLBase Row(ReportContext report, string name) =>
            report.Rows.Single(row => Text(report, row, "Name") == name);

        /// <summary>
        /// The Yes answer is installed before the rows are selected and the action is run. Messages
        /// are pumped until exactly one question is recorded, and that single text is returned for
        /// comparison.
        /// </summary>
        private static List<string> Run(ReportContext report, IAction action, params BLBase[] rows)
        {
            List<string> questions = null;
            UiSteps.OnUiThread(() =>
            {
                questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                report.Select(rows);
                report.RunAction(action);
                UiSteps.PumpUntil(() => questions.Count == 1);
            });
            return questions;
        }

        [Fact]
        public async Task List_shows_the_statistics_stops_one_and_deletes_both_after_a_warning()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Requested reports").Children.Single(child => child.Title == "Statistics");
                ReportContext report = await manager.OpenReport(node.Report, explorer);
                BLBase daily = Row(report, "Daily rake");
                // Four columns of the daily statistic are read in one pass: Metric, Step,
                // Dimensions and Status must give Rake, Day, "Wallet, Face" and Active.
                Assert.Equal(new[] { "Rake", "Day", "Wallet, Face", "Active" }, new[] { "Metric", "Step", "Dimensions", "Status" }.Select(column => Text(report, daily, column)));
                Assert.Equal("Stopped", Text(report, Row(report, "Monthly gain"), "Status"));

                IAction Action(string caption) => report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
                // Stopping one statistic names it in the question.
                Assert.Equal(new[] { "Stop statistics 'Daily rake'?" }, Run(report, Action("Stop statistics"), daily));
                // The stop reaches the server asynchronously, so the report is reloaded until the
                // daily row shows Stopped.
                await ReportSteps.ReloadUntil(report, () => Text(report, Row(report, "Daily rake"), "Status") == "Stopped");

                // Two statistics are counted, not named, and the warning says it is for good.
                Assert.Equal(new[] { "Delete <b>2</b> selected statistics?\nThis action can not be reverted." },
                    Run(report, Action("Delete statistics"), report.Rows.ToArray()));
                // Both rows were selected, so the list must end up empty after reloading.
                await ReportSteps.ReloadUntil(report, () => report.Rows.Count == 0);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
