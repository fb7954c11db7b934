using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Promotions
{
    /// <summary>
    /// The promotion editor, which only the open promotion action (still out of the build) opens,
    /// run through its own logic against the server stand-in, whose data file holds the single
    /// deposit promotion "Welcome" with a flat amount bonus; and when it offers deposit settings.
    /// </summary>
    public class PromotionEditorTests
    {
        private static readonly Assembly Reports = typeof(ServerExplorerDescriptor).Assembly;
        private static readonly BLBaseGUID Welcome = new BLBaseGUID(0L, 0x5b01L);
        private static readonly BLBaseGUID SingleDeposit = new BLBaseGUID(0L, 16L);
        /// <summary>
        /// The stand-in with no exchange rate settings entered: it answers the rates for calculation
        /// from the same store as the edited settings, which the editor cannot read as rates.
        /// </summary>
        private static global::GameServer.RpcHost StartServer(out string url)
        {
            JObject data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            data["objects"].Where(record => (string)record["kind"] == "CurrencyExchangeRates").ToList().ForEach(record => record.Remove());
            string file = Path.GetTempFileName();
            File.WriteAllText(file, data.ToString());
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var host = new global::GameServer.RpcHost(port, file);
            host.Start();
            url = "http://127.0.0.1:" + port + "/";
            return host;
        }

        [Fact]
        public async Task Editing_a_deposit_promotion_sends_the_name_priority_and_bonuses_chosen_and_the_server_keeps_them()
        {
            using global::GameServer.RpcHost host = StartServer(out string url);
            IServer server = await ServerManager.Instance.Login(url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ServerDictionaries dictionaries = AllDictionaries.Instance.GetDictionaries(server);
                dictionaries.SetDictionary("SYNTH_PROMO_TYPE", new GUIDDictionary { { SingleDeposit, "Single deposit" } });
                dictionaries.SetDictionary("SYNTH_LANGUAGES", new GUIDDictionary { { new BLBaseGUID(0L, 1L), "English" } });
                dictionaries.SetDictionary("SYNTH_PAYMENT_SYSTEMS", new GUIDDictionary { { new BLBaseGUID(0L, 1L), "Bank wire" } });
                dictionaries.SetDictionary("SYNTH_TRUSTED_NOT_TRUSTED", new GUIDDictionary { { new BLBaseGUID(0L, 1L), "Trusted" }, { new BLBaseGUID(0L, 2L), "Not trusted" } });
                Type logicType = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.PromotionActionLogic");

                UiSteps.OnUiThread(() =>
                {
                    object logic = Activator.CreateInstance(logicType, Welcome, SingleDeposit, server);
                    logicType.GetMethod("Call").Invoke(logic, new object[] { null, null });
                    Form form = Application.OpenForms.Cast<Form>().Single(window => window.Text == "Edit promotion");
                    Control Field(string name) => form.Controls.Find(name, true).Single();
                    UiSteps.PumpUntil(() => Field("Save").Enabled);
                    var bonuses = (ListBox)Field("Bonuses");
                    Assert.Equal("Welcome", Field("PromotionName").Text);
                    Assert.Equal(new object[] { "Flat amount" }, bonuses.Items.Cast<object>());
                    var bonusType = (ComboBox)Field("BonusType");
                    // A single deposit promotion also offers a percent of the deposit.
                    Assert.Contains("Percent of deposit", bonusType.Items.Cast<KeyValuePair<BLBaseGUID, string>>().Select(item => item.Value));

                    Field("PromotionName").Text = "Welcome back";
                    ((ComboBox)Field("Priority")).SelectedValue = new BLBaseGUID(0L, 1L);
                    bonusType.SelectedValue = new BLBaseGUID(0L, 6L);
                    ((Button)Field("Add")).PerformClick();
                    ((Button)Field("Save")).PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                });

                AsyncCallEventArgs read = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_PROMOTION_FOR_EDIT, server, new object[] { Welcome.CreateTransport() }, new Type[0]);
                TPromotion kept = Assert.IsType<TPromotion>(Assert.Single(read.Objects));
                Assert.Equal("Welcome back", kept.names.Single().value);
                Assert.Equal(new BLBaseGUID(0L, 1L), new BLBaseGUID(kept.priority));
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
            var promoTypes = new BLPromoTypes(new TPromoTypes { SINGLE_DEPOSIT = 16, ACCUMULATIVE_DEPOSIT = 6, BY_API = 7 });
            bool Enabled(OperationType operation, BLBaseGUID type, params FeatureKeys[] features)
            {
                object bean = Activator.CreateInstance(beanType, true);
                beanType.GetProperty("OperationType").SetValue(bean, operation);
                beanType.GetProperty("PromotionType").SetValue(bean, type);
                beanType.GetProperty("PromoTypes").SetValue(bean, promoTypes);
                beanType.GetProperty("AvailableFeatures").SetValue(bean, features.ToList());
                return (bool)beanType.GetProperty("DepositSettingsEnabled").GetValue(bean);
            }

            Assert.True(Enabled(OperationType.Create, null, FeatureKeys.DEPOSITS));
            Assert.False(Enabled(OperationType.Create, null, FeatureKeys.GENERAL));
            Assert.True(Enabled(OperationType.Edit, null));
            Assert.True(Enabled(OperationType.Edit, new BLBaseGUID(0L, 6L)));
            Assert.False(Enabled(OperationType.Edit, new BLBaseGUID(0L, 7L), FeatureKeys.DEPOSITS));
        }
    }
}
