/*
 * Opens the Player Explorer scoped to the Alice key and checks three casino reports under it. A
 * local function opens a report by its tree title and waits until it is loaded, so every check
 * reads loaded rows. Each report's transport filter must carry exactly the explorer's player key,
 * which shows that the player context reaches the server request. Rows and action states are
 * checked after that. Logout runs in finally.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Casino
{
    /// <summary>
    /// The Player Explorer's casino reports (remote games sessions, remote transfers and
    /// activities, Jokerslot subgames) for the stand-in's player alice.
    /// </summary>
    public class PlayerCasinoReportsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// The player key that the explorer is opened on and that each filter must repeat.
        /// </summary>
        private static readonly BLBaseGUID Alice = new BLBaseGUID(0L, 0x912L);

        private readonly GameServerFixture gameServer;

        public PlayerCasinoReportsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static object Value(ReportContext report, BLBase row, string column)
        {
            return report.Columns.Single(property => property.Name == column).GetValue(row);
        }

        [Fact]
        public async Task Player_explorer_lists_the_players_remote_sessions_activities_and_jokerslot_subgames()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The explorer is opened by its registered name and gets the player as its context
                // object.
                ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin, new BLGUID(Alice, admin));
                // Opens a report by its title in the explorer tree; Single throws if the title is
                // missing or appears twice.
                async Task<ReportContext> Open(string title)
                {
                    ReportContext report = await manager.OpenReport(explorer.Tree.Single(node => node.Title == title).Report, explorer);
                    // The report must report itself loaded before its rows are read.
                    Assert.True((await report.LoadAsync()).IsLoaded);
                    return report;
                }

                ReportContext sessions = await Open("Remote games sessions");
                // The filter holds exactly one player guid, and it equals the Alice key once
                // converted.
                Assert.Equal(Alice, new BLBaseGUID(Assert.Single(((TRemoteGameSessionFilter)sessions.GetTransportFilter()).playerGuids)));
                BLBase session = Assert.Single(sessions.Rows);
                Assert.Equal("Reels", Value(sessions, session, "GameName"));
                sessions.Select(new[] { session });
                // With the single session selected, every action in the report's tree must be
                // enabled.
                Assert.All(sessions.Descriptor.ActionTree.OfType<IAction>(), action => Assert.Equal(ActionState.Enabled, sessions.GetActionState(action)));

                ReportContext activities = await Open("Transfers & activities history");
                Assert.Equal(Alice, new BLBaseGUID(Assert.Single(((TRemoteActivityHistoryFilter)activities.GetTransportFilter()).playerIds)));
                // Two rows are expected for this player's transfers and activities.
                Assert.Equal(2, activities.Rows.Count);

                ReportContext subgames = await Open("Jokerslot subgames");
                Assert.Equal(Alice, new BLBaseGUID(Assert.Single(((TJokerslotSubgamePlayerFilter)subgames.GetTransportFilter()).playerGuids)));
                // The player's one Jokerslot subgame row is read through its SubgameName column.
                Assert.Equal("Pirate Bay", Value(subgames, Assert.Single(subgames.Rows), "SubgameName"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
