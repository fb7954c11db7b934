/*
 * Tests the Create tournament jackpot window two ways. The prize-pool rule is called directly as a
 * private static method. The whole action is also driven on the UI thread through the form's named
 * DevExpress and grid controls, answering any message box with OK. After the form closes, the
 * jackpot the server stored is read back through Held and its fields are compared with what was
 * typed.
 */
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
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// A tournament jackpot created from the Server Explorer's tree against the server stand-in.
    /// </summary>
    public class TournamentJackpotTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public TournamentJackpotTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Returns the store's single object of the given kind, or null. It walks the private
        /// fields host, platform and store, and SingleOrDefault throws if two of that kind are
        /// stored.
        /// </summary>
        private object Held(string kind)
        {
            object Field(object owner, string name) => owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
            var store = (global::GameServer.ObjectStore)Field(Field(Field(gameServer, "host"), "platform"), "store");
            return store.Find(kind, typeof(TBaseTransportObject), new string[0]).SingleOrDefault();
        }

        [Fact]
        public void Prize_pool_distribution_needs_prizes_within_0_to_100_percent_whose_probabilities_make_100()
        {
            // Passing true makes GetType throw if the control type is renamed or moved.
            MethodInfo error = typeof(ServerExplorerDescriptor).Assembly
                .GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution.PrizePoolDistributionControl", true)
                .GetMethod("GetError", BindingFlags.Static | BindingFlags.NonPublic);
            // Each tuple is (prize percent, probability); a null result means the distribution is
            // accepted.
            string Check(params (decimal, decimal)[] prizes) => (string)error.Invoke(null, new object[] { prizes.ToList() });

            Assert.Equal("Add at least one prize to the prize pool distribution.", Check());
            // A prize of 0 or of 100.5 is out of range even where the probabilities make 100.
            Assert.Equal("A prize must be more than 0% and at most 100% of the jackpot.", Check((100m, 50m), (0m, 50m)));
            Assert.Equal("A prize must be more than 0% and at most 100% of the jackpot.", Check((100.5m, 100m)));
            // A probability of 0 is refused even though 0 + 100 makes 100, while 99.5 + 0.5
            // passes, so fractional probabilities are summed exactly.
            Assert.Equal("A probability must be more than 0% and at most 100%.", Check((50m, 0m), (100m, 100m)));
            Assert.Null(Check((100m, 99.5m), (25m, 0.5m)));
        }

        [Fact]
        public async Task Tournament_jackpot_is_refused_without_a_name_or_until_its_prizes_make_100_percent_and_sent_with_the_typed_settings()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ExplorerContext explorer = await new ControllersManager().OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                IAction create = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Create tournament jackpot");
                UiSteps.OnUiThread(() =>
                {
                    // boxes collects the text of each message box as it is answered with OK.
                    List<string> boxes = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    create.Call(new ActionArgs(explorer));
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Create tournament jackpot");
                    List<Control> controls = UiSteps.All(form).ToList();
                    // Named finds a control by its Name; casting through object lets a wrong T
                    // throw InvalidCastException.
                    T Named<T>(string name) => (T)(object)controls.Single(control => control.Name == name);
                    var save = Named<SimpleButton>("saveSimpleButton");
                    // A blank name is refused by the form's own rule, before the prizes are read.
                    Named<TextEdit>("nameTextEdit").TextBox.Text = "  ";
                    save.PerformClick();
                    Assert.True(save.Enabled && form.Visible);
                    Assert.Empty(boxes);
                    Named<TextEdit>("nameTextEdit").TextBox.Text = "Sunday jackpot";
                    Named<TextEdit>("initialAmountTextEdit").TextBox.Text = "500";
                    DataGridView prizes = UiSteps.All(Named<Control>("prizePoolDistributionControl")).OfType<DataGridView>().Single();
                    // Probabilities of 60 and 30 make 90, so saving shows exactly one box and
                    // leaves Save enabled.
                    prizes.Rows.Add(100m, 60m);
                    prizes.Rows.Add(50m, 30m);
                    save.PerformClick();
                    UiSteps.PumpUntil(() => boxes.Count == 1);
                    Assert.Equal("The probabilities of the prizes must make 100%.", boxes[0]);
                    Assert.True(save.Enabled);

                    // Raising the second probability to 40 makes 60 + 40 = 100.
                    prizes.Rows[1].Cells[1].Value = 40m;
                    Control payouts = Named<Control>("payoutSettingsControl");
                    // The payout settings are switched on and given one row, cost 10 and payout
                    // percent 5, which come back below as the buyins settings.
                    UiSteps.All(payouts).OfType<CheckBox>().Single().Checked = true;
                    UiSteps.All(payouts).OfType<DataGridView>().Single().Rows.Add(10m, 5m);
                    save.PerformClick();
                    // The form counts as saved once it is disposed or hidden.
                    UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                });
                var jackpot = (TJackpot)Held("TournamentJackpot");
                // Amounts are stored as strings, so 500 and the prizes come back as typed, without
                // decimals.
                Assert.Equal(("Sunday jackpot", "500"), (jackpot.name, jackpot.initialAmount.value.value));
                Assert.NotNull(jackpot.moneyType.value);
                // The money type must be set and must equal the wallet of the initial amount.
                Assert.Equal(jackpot.moneyType.value, jackpot.initialAmount.wallet.value);
                var settings = (TBountyJackpotSettings)Assert.Single(jackpot.settings);
                Assert.Equal("0.001", settings.chanceToWinJackpotPercent.value);
                Assert.Equal(new[] { ("100", "60"), ("50", "40") }, settings.prizes.Select(prize => (prize.percent.value, prize.probability.value)));
                TBountyJackpotBuyinsSettings buyins = Assert.Single(settings.buyinsSettings);
                // The buyins row uses the jackpot's money type as its wallet.
                Assert.Equal((jackpot.moneyType.value, "10", "5"), (buyins.wallet.value, buyins.costs.Single().value, buyins.payoutPercents.Single().value));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
