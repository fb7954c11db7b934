/*
 * Opens the Server Explorer's Disconnection protection settings and checks that its one row names
 * the game type. It then edits the period in the action's property-grid window and reloads until
 * the saved value shows. The edit runs inside UiSteps.OnUiThread because the action opens a
 * Windows Forms window; that window is found among Application.OpenForms by its PropertyGrid and
 * closed with OK. The new value can show only after a later reload, so the report is reloaded in a
 * loop rather than read once.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The players' disconnection protection of the Server Explorer's Players settings, edited in
    /// its window.
    /// </summary>
    public class DisconnectionProtectionTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public DisconnectionProtectionTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Setup_shows_the_game_type_by_name_and_the_edited_period_is_saved_and_shown_again()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // Walks the tree through Players, Settings and Disconnection protection; each
                // Single throws if its title is missing or repeated.
                ExplorerTreeNode node = explorer.Tree.Single(n => n.Title == "Players").Children.Single(n => n.Title == "Settings").Children.Single(n => n.Title == "Disconnection protection");
                ReportContext setup = await manager.OpenReport(node.Report, explorer);
                Assert.True((await setup.LoadAsync()).IsLoaded);
                // The settings report must hold exactly one row, the poker game type.
                BLBase poker = setup.Rows.Single();
                Assert.Equal("Poker", ReportCells.Cell(setup, poker, "GameMetaTypeName"));
                Assert.Equal(3, ReportCells.Cell(setup, poker, "ProtectionsLeft"));

                UiSteps.OnUiThread(() =>
                {
                    setup.Select(new[] { poker });
                    setup.RunAction(setup.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Edit disconnection protection settings"));
                    Form editor = null;
                    // Pumps messages until a form with a PropertyGrid is open; editor is assigned
                    // inside the condition, so the form found is kept for the steps below.
                    UiSteps.PumpUntil(() => (editor = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Controls.OfType<PropertyGrid>().Any())) != null);
                    object editable = editor.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    // The grid's object is set by reflection because its type is known only at run
                    // time.
                    editable.GetType().GetProperty("Days").SetValue(editable, 14);
                    editor.DialogResult = DialogResult.OK;
                    editor.Close();
                });
                Stopwatch watch = Stopwatch.StartNew();
                // Reloads until the Days cell equals 14 or five seconds pass; Equals compares the
                // boxed cell with an int, and the asserts after the loop turn a timeout into a
                // failure.
                do
                    await setup.LoadAsync();
                while (!Equals(ReportCells.Cell(setup, setup.Rows.Single(), "Days"), 14) && watch.ElapsedMilliseconds < 5000);
                BLBase saved = setup.Rows.Single();
                Assert.Equal(14, ReportCells.Cell(setup, saved, "Days"));
                Assert.Equal("Poker", ReportCells.Cell(setup, saved, "GameMetaTypeName"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
