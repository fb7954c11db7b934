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
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// A player's open cashout request approved from the Cashier folder's cashouts report in its
    /// dialog, against the server stand-in.
    /// </summary>
    public class CashoutApproveTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public CashoutApproveTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// The dialog offers the request's payment mean with the player's balance; an amount above
        /// the request cannot be saved, a part of it can, the rest shown as rolled back and the
        /// tax worked out on it, and the dialog closes once the server took the approval.
        /// </summary>
        [Fact]
        public async Task Open_request_is_approved_in_its_dialog_for_no_more_than_was_asked()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == "Cashouts");
                ReportContext report = await manager.OpenReport(node.Report, explorer);
                BLBase request = Assert.Single(report.Rows);
                Assert.Equal("Opened", report.Columns.Single(column => column.Name == "Status").GetValue(request).ToString());
                report.Select(new[] { request });
                IAction approve = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Cashout approve");
                Assert.Equal(ActionState.Enabled, report.GetActionState(approve));

                UiSteps.OnUiThread(() =>
                {
                    report.RunAction(approve);
                    Form dialog = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Cashout approve");
                    DataGridView means = UiSteps.All(dialog).OfType<DataGridView>().Single();
                    List<Control> controls = UiSteps.All(dialog).ToList();
                    Control Shown(string caption) => controls[controls.IndexOf(controls.Single(control => control.Text == caption)) + 1];
                    // Tax falls on what is paid above the deposit benefit of 10: first 25% of the 40
                    // left of the whole request.
                    UiSteps.PumpUntil(() => means.Rows.Count == 1 && Shown("Available balance").Text.StartsWith("€" + 70m.ToString("n2"))
                        && Shown("Tax").Text.StartsWith("€" + 10m.ToString("n2")));
                    Assert.Equal("4111", means.Rows[0].Cells["Account"].Value);
                    Assert.Equal("To my Visa, please", Shown("User comment").Text);
                    Assert.Equal(new[] { "Bob Baker", "Active" }, new[] { "Full name", "Status" }.Select(caption => Shown(caption).Text));
                    Button save = controls.OfType<Button>().Single(button => button.Text == "Save");

                    means.Rows[0].Cells["Amount"].Value = 60m.ToString();
                    Assert.False(save.Enabled);
                    means.Rows[0].Cells["Amount"].Value = 30m.ToString();
                    Assert.True(save.Enabled);
                    Assert.StartsWith("€" + 20m.ToString("n2"), Shown("Rolled back").Text);
                    Assert.StartsWith("€" + 5m.ToString("n2"), Shown("Tax").Text);

                    save.PerformClick();
                    UiSteps.PumpUntil(() => dialog.IsDisposed);
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
