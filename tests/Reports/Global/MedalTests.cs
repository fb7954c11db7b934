/*
 * Checks the Server Explorer's medal screens. The Medals report and the Player awards report below
 * it are opened, and action states are read for chosen rows. The Create medal dialog is filled in
 * on the UI thread, and the result is checked by listing medals from the server. Row values are
 * read by reflection on their runtime types.
 */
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
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The create medal dialog of the Server Explorer's actions and the Player awards folder
    /// against the server stand-in (its data file holds an active and an inactive medal and an
    /// award of the inactive one).
    /// </summary>
    public class MedalTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public MedalTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task The_medals_list_offers_its_actions_and_the_awards_below_it_are_of_the_medals_selected()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The explorer is opened with no parent context.
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // The tree is walked by node titles; Single throws if a title is missing or
                // repeated.
                ExplorerTreeNode medalsNode = explorer.Tree.Single(node => node.Title == "Player awards").Children.Single(node => node.Title == "Medals");
                ReportContext medals = await manager.OpenReport(medalsNode.Report, explorer);
                // The default action is the tree entry whose type equals the descriptor's
                // DefaultActionType; its caption must be "Edit medal".
                Assert.Equal("Edit medal", medals.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetType() == medals.Descriptor.DefaultActionType).GetCaption());
                IAction deactivate = medals.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Deactivate medal");
                // The Name property is read by reflection.
                BLBase champion = medals.Rows.Single(row => (string)row.GetType().GetProperty("Name").GetValue(row) == "Champion");
                medals.Select(new[] { champion });
                // With only that medal highlighted, Deactivate is disabled; once every row is
                // highlighted it becomes enabled.
                Assert.Equal(ActionState.Disabled, medals.GetActionState(deactivate));
                medals.Select(medals.Rows);
                Assert.Equal(ActionState.Enabled, medals.GetActionState(deactivate));

                // That medal is selected again before the child report opens, because the child's
                // filter takes the parent's selection.
                medals.Select(new[] { champion });
                ExplorerTreeNode awardsNode = medalsNode.Children.Single(node => node.Title == "Player awards");
                // Passing the node's ParentReport links the awards report to the medals report.
                ReportContext awards = await manager.OpenReport(awardsNode.Report, explorer, awardsNode.ParentReport);
                var sent = (TPlayerAwardListFilter)awards.CurrentFilter.GetTransport();
                // The awards filter carries exactly the selected medal's id.
                Assert.Equal(new[] { champion.Guid }, sent.concreteMedalIds.Select(id => new BLBaseGUID(id)));
                BLBase award = awards.Rows.Single(row => (string)row.GetType().GetProperty("Comment").GetValue(row) == "spring final");
                awards.Select(new[] { award });
                // Remove is enabled for the award that was found.
                Assert.Equal(ActionState.Enabled, awards.GetActionState(awards.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Remove")));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Create_medal_sends_the_type_weight_and_name_typed_and_closes()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                IAction create = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Create medal");
                UiSteps.OnUiThread(() =>
                {
                    // The form is looked up as soon as Call returns, so the dialog must already be
                    // open then rather than blocking the call.
                    create.Call(new ActionArgs(explorer));
                    Form form = Application.OpenForms.Cast<Form>().Single(window => window.Text == "Create medal");
                    Control Field(string name) => form.Controls.Find(name, true).Single();
                    // The Weight field starts at 1000 before it is changed.
                    Assert.Equal(1000m, ((NumericUpDown)Field("Weight")).Value);
                    ((ComboBox)Field("Type")).SelectedValue = new BLBaseGUID(0L, 3L);
                    ((NumericUpDown)Field("Weight")).Value = 10;
                    Field("MedalName").Text = "Top player";
                    ((Button)Field("OK")).PerformClick();
                    // Waits until the form is closed or hidden, then checks that it ended with OK.
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                });
                // Medals are listed from the server with an empty filter, and the new one is found
                // by its name.
                AsyncCallEventArgs listed = await SimplifiedServiceCall.CallAsync(MethodIdCM.LIST_MEDALS, admin, new object[] { new TMedalsListFilter() }, new System.Type[0]);
                TMedal medal = listed.Objects.OfType<TMedal>().Single(sent => sent.names.Any(name => name.value == "Top player"));
                // The medal has one name, weight 10, and is created active.
                Assert.Equal(("Top player", 10, true), (Assert.Single(medal.names).value, medal.weight, medal.active));
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 3L), medal.medalType.GetBaseGUID());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
