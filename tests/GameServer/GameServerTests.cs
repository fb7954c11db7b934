/*
 * Sends a promotion through the game server and reads it back. The test logs in at
 * ClientSettingsConfig's ServerUrl, stores the promotion with SET_PROMOTION, reads it again with
 * GET_PROMOTION_FOR_EDIT using the guid the store call returned, compares the fields and logs out
 * in finally.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.GameServer
{
    public class GameServerTests : IClassFixture<GameServerFixture>
    {
        [Fact]
        public async Task LogIn_StorePromotion_ReadItBack()
        {
            var server = await ServerManager.Instance.Login(ClientSettingsConfig.Instance.ServerUrl,
                GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // The new promotion is sent without a guid, and the single object returned holds
                // the guid used for the read.
                var stored = await server.CallAsync(MethodIdCM.SET_PROMOTION,
                    new object[] {new TPromotion {usageNumber = 3, depositsToPayBonus = "1,2"}});
                var id = Assert.IsType<TPromotion>(Assert.Single(stored.Objects)).guid;
                var read = await server.CallAsync(MethodIdCM.GET_PROMOTION_FOR_EDIT, new object[] {id});

                var readBack = Assert.IsType<TPromotion>(Assert.Single(read.Objects));
                // The guids are compared by their value, since the read returns a separate object.
                Assert.Equal(id.value, readBack.guid.value);
                Assert.Equal(3, readBack.usageNumber);
                Assert.Equal("1,2", readBack.depositsToPayBonus);
            }
            finally
            {
                await ServerManager.Instance.Logout(server);
            }
        }
    }
}
