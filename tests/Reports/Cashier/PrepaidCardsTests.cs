using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// Prepaid cards of the Cashier folder against the server stand-in (its data file holds an
    /// active card assigned to an agent and a utilized one, and numbers cards with a series of 3
    /// and a number of 6 digits).
    /// </summary>
    public class PrepaidCardsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PrepaidCardsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// The list sends the chosen statuses and series, shows the cards with their owner, and
        /// offers deactivation only for active cards and cancelling for active or inactive ones;
        /// the list is exported to the file that the user chooses.
        /// </summary>
        [Fact]
        public async Task List_shows_the_cards_offers_deactivate_and_cancel_by_status_and_is_exported()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == "Prepaid cards");
                ReportContext report = await manager.OpenReport(node.Report, explorer);
                object filter = report.CurrentFilter;
                ((ListSelector)filter.GetType().GetProperty("Status").GetValue(filter)).SelectItems(new BLBaseGUID(0L, 1L));
                filter.GetType().GetProperty("SeriesNumber").SetValue(filter, "101");
                var sent = (TPrepaidCardListFilter)report.CurrentFilter.GetTransport();
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 1L), Assert.Single(sent.status).GetBaseGUID());
                Assert.Equal("101", sent.seriesNumber);
                // The card number editor takes a whole number: series and number, no leading zero.
                var mask = (ValidityData)filter.GetType().GetMethod("GetValidityData").Invoke(filter, new object[] { EditMaskKeys.PREPAID_CARD_NUMBER_MASK });
                Assert.Equal(("[1-9][0-9]{8}", 9), (mask.RegExpMask, mask.Length));

                Assert.Equal(2, report.Rows.Count);
                BLBase active = report.Rows.Single(row => (string)Cell(report, row, "CardNumber") == "101000001");
                BLBase utilized = report.Rows.Single(row => (string)Cell(report, row, "CardNumber") == "101000002");
                Assert.Equal("Active", Cell(report, active, "Status").ToString());
                Assert.Equal("east-agent", Cell(report, active, "OwnerLogin").ToString());
                Assert.Equal("alice", Cell(report, utilized, "ActivatorLogin").ToString());

                IAction Action(string caption) => report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
                report.Select(new[] { active });
                Assert.Equal(ActionState.Enabled, report.GetActionState(Action("Deactivate card")));
                Assert.Equal(ActionState.Enabled, report.GetActionState(Action("Cancel card")));
                report.Select(new[] { active, utilized });
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Deactivate card")));
                Assert.Equal(ActionState.Disabled, report.GetActionState(Action("Cancel card")));

                // Export to file writes the server's CSV of the cards to the file chosen in the
                // save dialog.
                string path = Path.Combine(Path.GetTempPath(), "prepaid-cards-" + System.Guid.NewGuid().ToString("N") + ".csv");
                UiSteps.SaveAs(path, () => report.RunAction(Action("Export to file")));
                Assert.Equal("101000001;4711;50\n101000002;0815;50\n", File.ReadAllText(path));
                File.Delete(path);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// Create prepaid cards from the server tree: the dialog offers the currencies of the
        /// prepaid card payment system, takes only a series of the server's form, and refuses a
        /// nominal price that is not positive.
        /// </summary>
        [Fact]
        public async Task Create_dialog_offers_the_payment_system_s_currencies_and_refuses_a_price_that_is_not_positive()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                IAction create = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Create prepaid cards");
                UiSteps.OnUiThread(() =>
                {
                    create.Call(new ActionArgs(explorer));
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Create prepaid cards");
                    List<Control> controls = UiSteps.All(form).ToList();
                    Control Editor(string caption) => controls[controls.IndexOf(controls.Single(control => control.Text == caption)) + 1];
                    Button save = controls.OfType<Button>().Single(button => button.Text == "Create");
                    var currencies = (ComboBox)Editor("Currency");
                    UiSteps.PumpUntil(() => save.Enabled);
                    Assert.Equal(new[] { "EUR", "USD" }, currencies.Items.Cast<object>().Select(item => item.ToString()));

                    Editor("Series").Text = "012";
                    Assert.False(save.Enabled);
                    Editor("Series").Text = "101";
                    Assert.True(save.Enabled);
                    var refused = Assert.Throws<InvalidUserInputDataException>(() => save.PerformClick());
                    Assert.Equal("Price must be positive", refused.Message);
                    form.Close();
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        /// <summary>
        /// Assign prepaid cards from the server tree: the dialog offers the payment types, sends
        /// the range for the server's check and tells what the check found wrong, a line for each
        /// faulty range, assigning nothing.
        /// </summary>
        [Fact]
        public async Task Assign_dialog_tells_the_faults_that_the_server_s_check_finds_in_the_range()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                IAction assign = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Assign prepaid cards");
                List<string> errors = null;
                UiSteps.OnUiThread(() =>
                {
                    errors = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    assign.Call(new ActionArgs(explorer));
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Assign prepaid cards");
                    List<Control> controls = UiSteps.All(form).ToList();
                    Control Editor(string caption) => controls[controls.IndexOf(controls.Single(control => control.Text == caption)) + 1];
                    Assert.Equal(new[] { "Prepaid", "On credit" }, ((ComboBox)Editor("Payment type")).Items.Cast<object>().Select(item => item.ToString()));
                    Button save = controls.OfType<Button>().Single(button => button.Text == "Assign");
                    Assert.False(save.Enabled);
                    Editor("Agent").Text = "east-agent";
                    Editor("First card number").Text = "101000001";
                    Editor("Last card number").Text = "101000009";
                    save.PerformClick();
                    UiSteps.PumpUntil(() => errors.Count == 1);
                    Assert.False(form.IsDisposed);
                    form.Close();
                });
                Assert.Equal("The cards belong to 2 owners." + System.Environment.NewLine
                             + "Range 101000001 - 101000009: cards of several owners.", errors[0]);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
