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

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The "Games list" of the Server Explorer's "Casino games" folder against the server stand-in,
    /// which holds one casino game, its parameters and its statistics.
    /// </summary>
    public class GamesListTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public GamesListTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        private static object Get(object obj, string property)
        {
            return obj.GetType().GetProperty(property).GetValue(obj);
        }

        private async Task Run(Action<ReportContext> steps)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode folder = explorer.Tree.Single(node => node.Title == "Casino games");
                ReportContext report = await manager.OpenReport(folder.Children.Single(node => node.Title == "Games list").Report, explorer);
                Assert.NotNull(((TGamesListFilter)report.GetTransportFilter()).wallets);
                BLBase game = Assert.Single(report.Rows);
                Assert.Equal("Roulette", Get(game, "Caption"));
                Assert.Equal("95.5", Get(game, "PayoutPercent"));
                Assert.Equal("EUR", Get(game, "CurrencyCode"));
                report.Select(new[] { game });
                UiSteps.OnUiThread(() => steps(report));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Game_parameters_form_shows_the_game_s_parameters_and_saves_the_user_s_payout()
        {
            await Run(report =>
            {
                report.RunDefaultAction();
                Form form = null;
                UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Roulette Game Parameters")) != null);
                object gameMath = Get(form, "GameMathSettingsControl");
                Assert.Equal(95.0, Get(gameMath, "PayoutPercent"));
                Assert.Equal(1000m, Get(Get(form, "AutocontrolControl"), "BankAmount"));
                object jackpots = Get(form, "JackpotsSettingsControl");
                Assert.Equal(2.0, Get(jackpots, "TotalJackpots"));
                Assert.Contains(" + Total Jackpot % = 2.0", All(form).Select(control => control.Text));

                gameMath.GetType().GetProperty("PayoutPercent").SetValue(gameMath, 80.0);
                var save = (Action)Get(form, "Save");
                All(form).OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                UiSteps.PumpUntil(() => form.IsDisposed || !form.Visible);
                // The wizard that the form filled and sent is the one its Save holds.
                object wizard = save.Target.GetType().GetFields().Select(field => field.GetValue(save.Target)).Single(value => value?.GetType().Name == "BLGameParametersWizard");
                Assert.Equal(80.0, Get(Get(wizard, "GameMath"), "PayoutPercent"));
                Assert.Equal(2.0, Get(Get(wizard, "Jackpots"), "JackpotsPercent"));
            });
        }

        [Fact]
        public async Task Game_statistics_show_the_server_s_period_and_records()
        {
            await Run(report =>
            {
                report.RunAction(report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "View game statistics"));
                Form form = null;
                UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Roulette statistics")) != null);
                object statistics = All(form).OfType<PropertyGrid>().Single().SelectedObject;
                Assert.Equal(1, Get(statistics, "Records"));
                Assert.Equal(new DateTime(2026, 12, 14), Get(statistics, "PeriodTo"));
                form.Close();
            });
        }
    }
}
