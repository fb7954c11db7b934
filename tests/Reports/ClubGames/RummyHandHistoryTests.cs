using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The rummy hands history report and its detailed hand history window, against the server
    /// stand-in (its data file holds hands 7001 and 7002 of one rummy table).
    /// </summary>
    public class RummyHandHistoryTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public RummyHandHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Report_loads_the_table_hands_and_the_window_lists_them_with_their_winners()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new RummyHandDescriptor(), server);
            Assert.False(report.CurrentFilter.IsAppliable());
            report.CurrentFilter.GetType().GetProperty("TableId").SetValue(report.CurrentFilter, new BLBaseGUID(0, 0x700));

            Assert.True((await report.LoadAsync()).IsLoaded);
            Assert.Equal(new[] { "Ann", "Bob" }, report.Rows.Select(row => (string)row.GetType().GetProperty("Winners").GetValue(row)));
            report.Select(new[] { report.Rows[1] });
            var view = (IAction)report.Descriptor.ActionTree[0];
            Assert.Equal(ActionState.Enabled, report.GetActionState(view));

            RummyTableGroupTests.OnUiThread(() =>
            {
                report.RunAction(view);
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "DetailedHandHistoryForRummyForm");
                var hands = (ListView)window.GetType().GetField("handsList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(window);
                RummyTableGroupTests.PumpUntil(() => hands.Items.Count == 2);
                Assert.Equal(new[] { "7001 Ann", "7002 Bob" }, hands.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + " " + item.SubItems[1].Text));
                window.Close();
            });
        }
    }
}
