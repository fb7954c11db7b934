/*
 * Runs the payment system settings report and its edit form end to end. The report is opened from
 * the Cashier settings folder, and its one row is selected and opened with the default action on
 * the UI thread. A face property and an e-mail template are edited as a user would and the form is
 * saved. The settings are then fetched again with a separate service call, so the test checks what
 * the server stored rather than what the form held. Controls are found by their text and type, so
 * changes to captions break these lookups.
 */
using System;
using System.Collections.Generic;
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

namespace Com.Torsatra.ServiceManager.Tests.Reports.Cashier
{
    /// <summary>
    /// The payment system settings of the Cashier folder's settings against the server stand-in:
    /// the report lists the payment systems, its edit form sends what the admin changed.
    /// </summary>
    public class PaymentSystemSettingsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public PaymentSystemSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// A property of the default face typed in and an e-mail template picked in the form are
        /// sent with the settings.
        /// </summary>
        [Fact]
        public async Task Payment_system_property_and_template_edited_in_the_form_are_saved()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                var manager = new ControllersManager();
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // The settings report is nested one level deeper than the Cashier reports, under
                // its Settings node.
                ExplorerTreeNode settings = explorer.Tree.Single(folder => folder.Title == "Cashier").Children.Single(child => child.Title == "Settings");
                ReportContext report = await manager.OpenReport(settings.Children.Single(child => child.Title == "Payment system settings").Report, explorer);
                BLBase row = Assert.Single(report.Rows);
                Assert.Equal("Visa", report.Columns.Single(column => column.Name == "PaymentSystemName").GetValue(row));
                // The Limits column's display value joins the limits with the platform line break,
                // so the expected text uses Environment.NewLine and holds on any OS.
                Assert.Equal("Duplicated PMs are forbidden" + Environment.NewLine + "Maximum 3 PMs per player", report.Columns.Single(column => column.Name == "Limits").GetDisplayValue(row));
                // The default action works on the selection, so the row must be selected before it
                // runs.
                report.Select(new[] { row });

                // The form is created, pumped and closed on a UI thread; every step that touches
                // it stays inside this callback.
                UiSteps.OnUiThread(() =>
                {
                    report.RunDefaultAction();
                    Form form = Application.OpenForms.Cast<Form>().Single(open => open.GetType().Name == "PaymentSystemSettingsForm");
                    // The form fills its fields after it opens, so messages are pumped until the
                    // merchant value shows before anything is edited.
                    UiSteps.PumpUntil(() => UiSteps.All(form).Any(control => control.Text == "shop-1"));
                    Control merchant = UiSteps.All(form).First(control => control.Text == "shop-1");
                    merchant.Text = "shop-2";
                    // The admin leaves the field.
                    typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(merchant, new object[] { EventArgs.Empty });
                    // The template combo is recognised by the text it loaded with, the face's
                    // default template.
                    ComboBox template = UiSteps.All(form).OfType<ComboBox>().Single(combo => combo.Text == "Player deposit approved (default)");
                    // SelectedItem is set to an item from the combo's own list, so its
                    // selection-change handling runs as it would for a pick made with the mouse.
                    template.SelectedItem = template.Items.Cast<object>().Single(item => item.ToString() == "Deposit thanks");

                    // PerformClick raises Click as a real press would and starts the save.
                    UiSteps.All(form).OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                    // Record.Exception keeps any failure from pumping so it can be examined below
                    // instead of ending the test at this point.
                    Exception completion = Record.Exception(() => UiSteps.PumpUntil(() => form.IsDisposed));
                    // Under Mono the save's completion, which names the WPF dispatcher, cannot run
                    // (no WPF there): the form that it would close is closed here.
                    if (!form.IsDisposed)
                    {
                        // When the form stayed open, the only failure accepted is a missing file;
                        // any other exception fails the test.
                        Assert.IsType<System.IO.FileNotFoundException>(completion);
                        form.Close();
                    }
                });

                // Asks the server directly for the settings with GUID (0, 1), the same call the
                // form uses to load them for editing.
                AsyncCallEventArgs stored = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_PAYMENT_SYSTEM_SETTINGS_FOR_EDIT, admin, new object[] { new BLBaseGUID(0, 1) }, null);
                // Only the last TPaymentSystemSettings in the reply is checked.
                TPaymentSystemSettings saved = stored.Objects.OfType<TPaymentSystemSettings>().Last();
                Assert.Equal("shop-2", saved.faceSettingsList.Single().properties.Single(property => property.name == "Merchant").value);
                // The template is compared through its base GUID, so the check does not depend on
                // the transport object's other fields.
                Assert.Equal(new BLBaseGUID(0, 0xe802), TLConverterBase.GetBaseGUID(saved.playerDepositApprovedEmailTemplate));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
