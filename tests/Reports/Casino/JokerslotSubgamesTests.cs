/*
 * Exercises the Jokerslot subgames report in the Server Explorer and the media import of a
 * subgame. The first test opens the explorer through ControllersManager and finds the report under
 * the Casino games folder. It checks that Publish/Disable is enabled only for a subgame whose
 * files are complete, runs the action, and reloads to read the new state. Logout sits in finally,
 * so the session ends even when an assertion fails. The second test runs an import over a
 * temporary folder holding an empty Banner directory and expects a refusal with one message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The Jokerslot subgames of the Server Explorer's "Casino games" folder against the server
    /// stand-in, which holds two disabled subgames, one of them still missing files.
    /// </summary>
    public class JokerslotSubgamesTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public JokerslotSubgamesTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Reads a cell through the report's own column descriptors, so it gets the value the
        /// report shows; Single throws if the column name is missing or repeated.
        /// </summary>
        private static object Value(ReportContext report, BLBase row, string column)
        {
            return report.Columns.Single(property => property.Name == column).GetValue(row);
        }

        [Fact]
        public async Task Subgame_with_all_its_files_is_published_and_one_missing_files_cannot_be()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode folder = explorer.Tree.Single(node => node.Title == "Casino games");
                ReportContext report = await manager.OpenReport(folder.Children.Single(node => node.Title == "Jokerslot subgames").Report, explorer);
                // The report's filter must name wallets before the request is made.
                Assert.NotNull(((TJokerslotSubgamesFilter)report.GetTransportFilter()).wallets);
                BLBase pirates = report.Rows.Single(row => (string)Value(report, row, "Name") == "Pirate Bay");
                // Single here also proves the report holds exactly two rows.
                BLBase goldRush = report.Rows.Single(row => row != pirates);
                Assert.Equal("Disabled", Value(report, pirates, "ActiveText"));
                IAction publish = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Publish/Disable");

                // Gold Rush is the subgame still missing files, so the action must be disabled
                // while it is selected.
                report.Select(new[] { goldRush });
                Assert.Equal(ActionState.Disabled, report.GetActionState(publish));
                report.Select(new[] { pirates });
                Assert.Equal(ActionState.Enabled, report.GetActionState(publish));
                // The action runs on the current selection, which is Pirate Bay alone.
                report.RunAction(publish);

                // After the reload the row objects are new, so rows are found again by Guid rather
                // than by reference.
                await report.LoadAsync();
                Assert.Equal("Published", Value(report, report.Rows.Single(row => row.Guid.Equals(pirates.Guid)), "ActiveText"));
                // Only the selected subgame changes; the other stays disabled.
                Assert.Equal("Disabled", Value(report, report.Rows.Single(row => row.Guid.Equals(goldRush.Guid)), "ActiveText"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public void Import_from_a_folder_without_the_banner_swf_fails()
        {
            // A random name under the temp path keeps runs from sharing a folder.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The Banner folder exists but holds no .swf file, which is the case under test.
            Directory.CreateDirectory(Path.Combine(folder, "Banner"));
            const string Jokerslot = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot.";
            Assembly reports = typeof(ServerExplorerDescriptor).Assembly;
            // The bean is created through its one-argument constructor with true.
            object bean = Activator.CreateInstance(reports.GetType(Jokerslot + "JokerslotSubgameBean", true), true);
            bean.GetType().GetProperty("Path").SetValue(bean, folder);
            // The constructor may not be public, so NonPublic is included in the binding flags.
            object import = Activator.CreateInstance(reports.GetType(Jokerslot + "ImportExportJokerslotMediaFiles", true), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { bean }, null);
            // imported starts as true so that a call which never ran cannot pass the False check.
            bool imported = true;
            List<string> messages = null;
            UiSteps.OnUiThread(() =>
            {
                // The import must run on the UI thread; its message box is answered OK and its
                // text is captured.
                messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                imported = (bool)import.GetType().GetMethod("Import").Invoke(import, null);
            });
            Directory.Delete(folder, true);
            // The message text is compared exactly, wording included.
            Assert.Equal(new[] { "Banner must contains one .swf file" }, messages);
            Assert.False(imported);
        }
    }
}
