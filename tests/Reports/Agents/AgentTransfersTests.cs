using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Agents
{
    /// <summary>
    /// The agents' transfer reports of the Server Explorer's Cashier folder against the server
    /// stand-in (transfers of data.json).
    /// </summary>
    public class AgentTransfersTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public AgentTransfersTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Theory]
        [InlineData("Transfers to agents", "AgentLogin", "RefAgentLogin", "west-agent", 50)]
        [InlineData("Transfers to players", "AgentLogin", "PlayerLoginLink", "alice", 20)]
        public async Task Transfer_report_of_the_cashier_folder_sends_the_login_and_wallets_chosen_and_shows_the_agent_s_transfers(
            string title, string loginField, string counterpartColumn, string counterpart, int amount)
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                ExplorerTreeNode node = explorer.Tree.Single(n => n.Title == "Cashier").Children.Single(n => n.Title == title);
                ReportContext report = await manager.OpenReport(node.Report, explorer);

                BLReportBaseFilter filter = report.CurrentFilter;
                filter.GetType().GetProperty(loginField).SetValue(filter, " east ");
                var wallets = (GroupedComboItemsMultiSelector<BLBaseGUID, string>)filter.GetType().GetProperty("Wallets").GetValue(filter);
                wallets.SelectItems(new[] { new BLBaseGUID(0, 1) });
                var sent = (TWalletsFilter)report.GetTransportFilter();
                Assert.Equal("east", sent.GetType().GetField("agentLoginMask").GetValue(sent));
                Assert.Equal(new BLBaseGUID(0, 1), new BLBaseGUID(sent.wallets.Single()));

                var loaded = await report.LoadAsync();
                Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
                BLBase row = Assert.Single(report.Rows);
                object Cell(string column) => report.Columns.Single(c => c.Name == column).GetValue(row);
                Assert.Equal("east-agent", Cell("AgentLoginLink").ToString());
                Assert.Equal(counterpart, Cell(counterpartColumn).ToString());
                Assert.Equal(amount, ((Money)Cell("Amount")).Value);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
