/*
 * Tests the promotion editor in two ways. One is an end-to-end edit of a listed promotion through
 * the Server Explorer's Promotions report, checked by reading the promotion back from the server.
 * The other is the rule, held by the editor's bean, for when deposit settings are offered. The
 * bean type is internal to the reports assembly, so each case creates it by reflection and sets
 * its inputs before reading DepositSettingsEnabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Promotions
{
    /// <summary>
    /// The promotion editor, opened by "Open promotion" on a row of the Server Explorer's promotions
    /// list against the server stand-in, whose data file holds the single deposit promotion
    /// "Spring deposit" with a flat amount bonus; and when it offers deposit settings.
    /// </summary>
    public class PromotionEditorTests : IClassFixture<GameServerFixture>
    {
        private static readonly Assembly Reports = typeof(ServerExplorerDescriptor).Assembly;
        /// <summary>
        /// The promotion that is edited, used again to read it back from the server.
        /// </summary>
        private static readonly BLBaseGUID SpringDeposit = new BLBaseGUID(0L, 0xf23001L);
        private readonly GameServerFixture gameServer;

        public PromotionEditorTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Editing_a_listed_deposit_promotion_sends_the_name_priority_and_bonuses_chosen_and_the_server_keeps_them()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext report = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), server, "Promotions", "Promotions");
                IAction open = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Open promotion");
                // Where passes every row named "Spring deposit" to Select.
                report.Select(report.Rows.Where(row => (string)row.GetType().GetProperty("Name").GetValue(row) == "Spring deposit").ToList());

                UiSteps.OnUiThread(() =>
                {
                    // Message boxes are answered OK and collected. The test ends by requiring
                    // none, so any error box shown by the editor fails it.
                    List<string> errors = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    report.RunAction(open);
                    Form form = null;
                    UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(window => window.Text == "Edit promotion")) != null);
                    Control Field(string name) => form.Controls.Find(name, true).Single();
                    // The editor has loaded the rates for calculation and the player groups.
                    UiSteps.PumpUntil(() => Field("Save").Enabled);
                    var bonuses = (ListBox)Field("Bonuses");
                    Assert.Equal("Spring deposit", Field("PromotionName").Text);
                    Assert.Equal(new object[] { "Flat amount" }, bonuses.Items.Cast<object>());
                    var bonusType = (ComboBox)Field("BonusType");
                    // A single deposit promotion also offers a percent of the deposit.
                    Assert.Contains("Percent of deposit", bonusType.Items.Cast<KeyValuePair<BLBaseGUID, string>>().Select(item => item.Value));

                    Field("PromotionName").Text = "Spring bonus";
                    ((ComboBox)Field("Priority")).SelectedValue = new BLBaseGUID(0L, 1L);
                    // The bonus type chosen here comes back from the server as a
                    // percent-of-deposit setting.
                    bonusType.SelectedValue = new BLBaseGUID(0L, 6L);
                    ((Button)Field("Add")).PerformClick();
                    ((Button)Field("Save")).PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                    // Save closes the editor with DialogResult.OK.
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Empty(errors);
                });

                // Reads the promotion the way the editor loads it, by its GUID.
                AsyncCallEventArgs read = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_PROMOTION_FOR_EDIT, server, new object[] { SpringDeposit.CreateTransport() }, new Type[0]);
                TPromotion kept = Assert.IsType<TPromotion>(Assert.Single(read.Objects));
                Assert.Equal("Spring bonus", kept.names.Single().value);
                Assert.Equal(new BLBaseGUID(0L, 1L), new BLBaseGUID(kept.priority));
                // The added bonus follows the original flat amount in the saved list.
                Assert.Equal(new[] { typeof(TFlatAmountBonusSetting), typeof(TPercentOfDepositBonusSetting) }, kept.bonusesSettings.Select(setting => setting.GetType()));
            }
            finally
            {
                await ServerManager.Instance.Logout(server);
            }
        }

        [Fact]
        public void Deposit_settings_are_offered_on_creation_with_the_deposits_feature_and_on_edit_of_deposit_or_unknown_types()
        {
            Type beanType = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.PromotionBean");
            // Promo type ids for single deposit, accumulative deposit and by API, which the bean
            // uses to tell deposit types from others.
            var promoTypes = new BLPromoTypes(new TPromoTypes { SINGLE_DEPOSIT = 16, ACCUMULATIVE_DEPOSIT = 6, BY_API = 7 });
            // Each call builds a new bean through its non-public constructor (the true argument),
            // so no state carries between cases.
            bool Enabled(OperationType operation, BLBaseGUID type, params FeatureKeys[] features)
            {
                object bean = Activator.CreateInstance(beanType, true);
                beanType.GetProperty("OperationType").SetValue(bean, operation);
                beanType.GetProperty("PromotionType").SetValue(bean, type);
                beanType.GetProperty("PromoTypes").SetValue(bean, promoTypes);
                beanType.GetProperty("AvailableFeatures").SetValue(bean, features.ToList());
                return (bool)beanType.GetProperty("DepositSettingsEnabled").GetValue(bean);
            }

            // On creation, the answer depends on the features alone: DEPOSITS offers the settings.
            Assert.True(Enabled(OperationType.Create, null, FeatureKeys.DEPOSITS));
            // With only GENERAL, creation offers no deposit settings.
            Assert.False(Enabled(OperationType.Create, null, FeatureKeys.GENERAL));
            // On edit, a missing type is treated as unknown and the settings are offered, even
            // with no features.
            Assert.True(Enabled(OperationType.Edit, null));
            // Type 6, the accumulative deposit id, offers them.
            Assert.True(Enabled(OperationType.Edit, new BLBaseGUID(0L, 6L)));
            // Type 7, the by-API id, does not, even with DEPOSITS available.
            Assert.False(Enabled(OperationType.Edit, new BLBaseGUID(0L, 7L), FeatureKeys.DEPOSITS));
        }
    }
}
