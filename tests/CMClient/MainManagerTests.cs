/*
 * Drives MainManager.Login, the synchronous login the dialog uses, against the fixture's game
 * server. A right password leaves manager.Server set to a session carrying the admin, its
 * permissions and its features, and registered in ServerManager.Instance; the test logs that
 * session out. A wrong password throws with the server's message and leaves Server null.
 */
using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.CMClient
{
    /// <summary>
    /// The login that the login dialog runs, against the server stand-in.
    /// </summary>
    public class MainManagerTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public MainManagerTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Login_with_the_right_password_keeps_the_session_and_the_features()
        {
            var manager = new MainManager();
            // Login returns only after the session exists, so Server can be checked at once, with
            // no await.
            manager.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                Assert.Equal(GameServerFixture.AdminLogin, manager.Server.Admin.LoginName);
                Assert.False(string.IsNullOrEmpty(manager.Server.SessionGUID));
                Assert.Contains("Deposits (Server Explorer)", manager.Server.Admin.Permissions);
                Assert.Contains(manager.Server, ServerManager.Instance.Servers);
                // Features are looked up per session, so the check goes through manager.Server.
                Assert.True(FeatureManager.Instance.HasFeature(FeatureKeys.SHOP, manager.Server));
            }
            finally
            {
                await ServerManager.Instance.Logout(manager.Server);
            }
        }

        [Fact]
        public void Login_with_a_wrong_password_fails_with_the_servers_error_and_opens_no_session()
        {
            var manager = new MainManager();

            // Record.Exception catches the throw so that both the message and the manager's state
            // can be checked. If Login did not throw, error would be null and the next line would
            // fail.
            Exception error = Record.Exception(() => manager.Login(gameServer.Url, GameServerFixture.AdminLogin, "wrong"));

            Assert.Contains("Wrong login name or password", error.Message);
            Assert.Null(manager.Server);
        }
    }
}
