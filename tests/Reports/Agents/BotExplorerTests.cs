using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Agents
{
    /// <summary>
    /// The Bot Explorer as a bot link opens it, against the server stand-in (bots of data.json).
    /// </summary>
    public class BotExplorerTests : IClassFixture<GameServerFixture>
    {
        private static readonly BLBaseGUID RiverBot = new BLBaseGUID("00000000000000000000000000000501");
        private static readonly BLBaseGUID FoldBot = new BLBaseGUID("00000000000000000000000000000502");

        private readonly GameServerFixture gameServer;

        public BotExplorerTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Explorer_opened_by_name_shows_the_bot_and_offers_lock_only_when_online_and_unlock_only_when_locked()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("BotExplorer");

            foreach (var bot in new[] { RiverBot, FoldBot })
            {
                var root = new ReportGridContext(explorer.RootReport, server);
                ((IGUIDListFilter)root.CurrentFilter).Ids = new BLGUIDList { bot };
                var loaded = await root.LoadAsync();
                Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
                BLBase row = Assert.Single(root.Rows);
                Assert.Equal(bot, row.Guid);

                root.Select(new[] { row });
                var states = explorer.ActionTree.OfType<IAction>().Select(root.GetActionState).ToArray();
                var online = bot.Equals(RiverBot);
                Assert.Equal(online ? "RiverBot" : "FoldBot", root.Columns.Single(c => c.Name == "Nickname").GetValue(row).ToString());
                Assert.Equal(online ? "Latvia, Riga" : "Norway, Oslo", root.Columns.Single(c => c.Name == "PersonalData").GetValue(row));
                Assert.Equal(online ? new[] { ActionState.Enabled, ActionState.Disabled } : new[] { ActionState.Disabled, ActionState.Enabled }, states);
            }
            await ServerManager.Instance.Logout(server);
        }
    }
}
