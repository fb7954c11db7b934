/*
 * Starts ten GET_REMOTE_GAME_SESSIONS calls together on one logged-in server and checks that each
 * finishes without an error. It repeats this for 30 rounds to give overlapping replies many
 * chances to mix. The server comes from the shared GameServerFixture and is logged out at the end.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.TransportLayer
{
    /// <summary>
    /// Reports that reload together after an action call the server at once: each call must read
    /// its own whole reply.
    /// </summary>
    public class ConcurrentCallsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ConcurrentCallsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Calls_made_together_each_read_their_whole_reply()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            for (int round = 0; round < 30; round++)
            {
                // All ten calls start before any is awaited, so their requests and replies overlap
                // on the same IServer.
                AsyncCallEventArgs[] replies = await Task.WhenAll(Enumerable.Range(0, 10).Select(i =>
                    SimplifiedServiceCall.CallAsync(MethodIdCM.GET_REMOTE_GAME_SESSIONS, server, new object[] { new TRemoteGameSessionFilter() }, null)));
                Assert.All(replies, reply => Assert.Null(reply.Error));
            }
            await ServerManager.Instance.Logout(server);
        }
    }
}
