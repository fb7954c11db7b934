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
            var caller = new MethodCaller(ClientSettingsConfig.Instance.ServerUrl);
            var login = (TAdminLogin) await caller.GetService(ServiceType.Connection)
                .Call("login", new object[] {GameServerFixture.AdminLogin, GameServerFixture.AdminPassword, "tests"});
            var promotion = new TPromotion {usageNumber = 3, depositsToPayBonus = "1,2"};

            var stored = await caller.Call(MethodIdCM.SET_PROMOTION, login.sessionId, promotion);
            var id = ((TPromotion) stored.objects[0]).guid;
            var read = await caller.Call(MethodIdCM.GET_PROMOTION_FOR_EDIT, login.sessionId, id);

            var readBack = Assert.IsType<TPromotion>(Assert.Single(read.objects));
            Assert.Equal(id.value, readBack.guid.value);
            Assert.Equal(3, readBack.usageNumber);
            Assert.Equal("1,2", readBack.depositsToPayBonus);
        }
    }
}
