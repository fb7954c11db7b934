/*
 * Checks one player's deposit bonus settings report in the Player Explorer and the editor its
 * single action opens. The report is built from the explorer's descriptor with the player as
 * context, loaded, and the edit is run on the UI thread. The editor lists the player's rows and
 * keeps unsaved edits per row while the selection moves between them. On Save it marks only the
 * edited row as changed. The test then reads the editor's non-public state by reflection to check
 * the transport that row would send.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Promotions
{
    /// <summary>
    /// The player's deposit bonus settings in the Player Explorer and their editor, against the
    /// server stand-in (its data file holds one row of the player dora, with a flat amount bonus).
    /// </summary>
    public class DepositBonusSettingsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// The player the report is opened for; it must equal the single GUID in the report's
        /// transport filter.
        /// </summary>
        private static readonly BLBaseGUID Dora = new BLBaseGUID(0L, 0x5a01L);
        private readonly GameServerFixture gameServer;

        public DepositBonusSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Tries a property first, public or not, then a non-public instance field, which is how
        /// the editor's private bean is reached. It gives null when neither exists; a property
        /// whose value is null also falls through to the field lookup.
        /// </summary>
        private static object Get(object target, string name) =>
            target.GetType().GetProperty(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.GetValue(target)
            ?? target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(target);

        [Fact]
        public async Task Editing_the_players_first_deposit_part_keeps_the_amount_and_level_bonus_as_his_own_across_rows_and_saves_that_row()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // Fills the payment systems dictionary before loading, so the row captions show
                // "Bank wire".
                AllDictionaries.Instance.GetDictionaries(server).SetDictionary("SYNTH_PAYMENT_SYSTEMS", new GUIDDictionary { { new BLBaseGUID(0L, 1L), "Bank wire" } });
                ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
                var report = new ReportGridContext(explorer.ReportTree.OfType<PlayerDepositBonusSettingsDescriptor>().Single(), server, new BLUser(server) { Guid = new BLGUID(Dora, server) });
                // The transport filter is a TGuid array holding only this player.
                Assert.Equal(Dora, new BLBaseGUID(((TGuid[])report.GetTransportFilter()).Single()));
                // If loading failed, the load error becomes the assertion message.
                var loadedArgs = await report.LoadAsync(); Assert.True(loadedArgs.IsLoaded, loadedArgs.Error?.ToString());
                Assert.Equal(2, report.Rows.Count);
                BLBase row = report.Rows[0];
                Assert.Equal("dora", Get(row, "PlayerName"));
                report.Select(new[] { row });
                // The report offers exactly one action, the edit; Single fails otherwise.
                IAction edit = report.GetActions().OfType<IAction>().Single();
                Assert.Equal(ActionState.Enabled, report.GetActionState(edit));

                UiSteps.OnUiThread(() =>
                {
                    report.RunAction(edit);
                    // This lookup does not pump, so the window must already be open when RunAction
                    // returns.
                    Form form = Application.OpenForms.Cast<Form>().Single(window => window.Text == "Deposit bonus settings of dora");
                    // Finds a control inside a named parent, because the first and next deposit
                    // parts reuse the same child names.
                    Control Field(string parent, string name) => form.Controls.Find(parent, true).Single().Controls.Find(name, true).Single();
                    var bonuses = (ListBox)Field("FirstBonuses", "Bonuses");
                    // Bonuses and level choices load asynchronously; the wait ends when one bonus
                    // and two levels are present.
                    UiSteps.PumpUntil(() => bonuses.Items.Count == 1 && ((ComboBox)Field("FirstBonuses", "Level")).Items.Count == 2);
                    Assert.Equal("Flat amount", bonuses.Items[0]);
                    Assert.Equal(10m, ((NumericUpDown)form.Controls.Find("FirstMinDeposit", true).Single()).Value);

                    ((NumericUpDown)form.Controls.Find("FirstMinDeposit", true).Single()).Value = 25;
                    ((ComboBox)Field("FirstBonuses", "BonusType")).SelectedValue = new BLBaseGUID(0L, 12L);
                    ((ComboBox)Field("FirstBonuses", "Level")).SelectedValue = new BLBaseGUID(0L, 0x5a12L);
                    ((Button)Field("FirstBonuses", "Add")).PerformClick();
                    // The added bonus is listed by its type and the chosen level, Gold.
                    Assert.Equal(new object[] { "Flat amount", "Upgrade cp level: Gold" }, bonuses.Items.Cast<object>());

                    // Another row shows its own settings, and the edits of the row left are kept.
                    var rows = (ListBox)form.Controls.Find("Settings", true).Single();
                    Assert.Equal(new object[] { "Bank wire / EUR", "Bank wire / USD" }, rows.Items.Cast<object>());
                    // Switching to the second row, the USD one, shows its own minimum of 50 and
                    // single bonus, so the edits above did not leak into it.
                    rows.SelectedIndex = 1;
                    Assert.Equal(50m, ((NumericUpDown)form.Controls.Find("FirstMinDeposit", true).Single()).Value);
                    Assert.Equal(new object[] { "Flat amount" }, bonuses.Items.Cast<object>());
                    rows.SelectedIndex = 0;
                    // Back on the first row, its caption is now marked personal, and the typed 25
                    // and the added bonus are still there.
                    Assert.Equal("Bank wire / EUR (personal)", rows.Items[0]);
                    Assert.Equal(25m, ((NumericUpDown)form.Controls.Find("FirstMinDeposit", true).Single()).Value);
                    Assert.Equal(2, bonuses.Items.Count);

                    ((Button)form.Controls.Find("Save", true).Single()).PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                    // Save closes the editor with DialogResult.OK.
                    Assert.Equal(DialogResult.OK, form.DialogResult);

                    // The row sent: the first part the player's own with what was typed, the next part as it was.
                    object bean = Get(form, "bean");
                    var settings = (System.Collections.IList)Get(bean, "Settings");
                    // Only the first row is flagged as changed.
                    Assert.Equal(new[] { true, false }, settings.Cast<object>().Select(setting => (bool)Get(setting, "IsChanged")));
                    object edited = Get(settings[0], "DepositBonusSettings");
                    // CreateTransport builds the row as the editor would send it.
                    var sent = (TDepositBonusSettingsRow)edited.GetType().GetMethod("CreateTransport").Invoke(edited, null);
                    // The amount travels as the string "25", the first part is no longer the
                    // default, and the next part still is.
                    Assert.Equal(("25", false, true), (sent.first.minDepositAmount.value, sent.first.@default, sent.next.@default));
                    // The second bonus setting is the level-upgrade type, carrying the level
                    // chosen in the combo.
                    Assert.Equal(new BLBaseGUID(0L, 0x5a12L), new BLBaseGUID(Assert.IsType<TUpgradeCpLevelBonusSetting>(sent.first.bonusesSettings[1]).upgradeCpLevel));
                    // The untouched next part keeps its amount of 20.
                    Assert.Equal("20", sent.next.minDepositAmount.value);
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(server);
            }
        }
    }
}
