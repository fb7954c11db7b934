/*
 * Checks rules of the user objects. The first test covers how BLUser builds its long name and type
 * flags and which fields it sends back in its transport. The second covers how Money adds,
 * compares and converts to and from its transport form. The user test logs in to get a server for
 * the objects' constructor, while the money test needs no server.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// Rules of the users' objects: names shown for a user, amounts in wallets.
    /// </summary>
    public class UserRulesTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Wallet ids used only in this class to tell two wallets apart.
        /// </summary>
        private static readonly BLBaseGUID Euro = new BLBaseGUID(0L, 10L);
        private static readonly BLBaseGUID Dollar = new BLBaseGUID(0L, 11L);

        private readonly GameServerFixture gameServer;

        public UserRulesTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task User_is_shown_by_login_and_full_name_and_sends_back_only_its_own_fields()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Type id 1 is the one the asserts below expect to read as a player.
            var type = new TGuid { value = "1" };
            var user = new BLUser(new TUser { login = "jdoe", fullName = "John Doe", alias = "jd", type = type, guid = new TGuid { value = "5" } }, server);
            // A full name made only of spaces counts as no full name.
            var blank = new BLUser(new TUser { login = "ann", fullName = "  ", type = type }, server);

            // The long name is the login followed by the full name in brackets, or only the login
            // when the full name is blank or null.
            Assert.Equal("jdoe (John Doe)", user.LongName);
            Assert.Equal("Player", user.UserTypeString);
            Assert.True(user.IsPlayer);
            Assert.False(user.IsAgent);
            Assert.Equal("ann", blank.LongName);
            user.FullName = null;
            Assert.Equal("jdoe", user.LongName);
            // The transport carries the login and the id but not the alias, even though the alias
            // was set.
            TUser sent = user.CreateTransport();
            Assert.Equal("jdoe", sent.login);
            Assert.Null(sent.alias);
            // The id string 5 comes back as the id (0, 5).
            Assert.Equal(new BLBaseGUID(0L, 5L), new BLBaseGUID(sent.guid));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public void Amounts_add_up_in_one_wallet_and_refuse_to_mix_wallets()
        {
            // 2.5 plus 1 in the same wallet gives 3.5 in that wallet.
            Money sum = new Money(2.5m, Euro) + new Money(1m, Euro);
            Assert.Equal(3.5m, sum.Value);
            Assert.Equal(Euro, sum.Wallet);
            // An amount without a wallet, added to one with a wallet, gives a sum in that wallet.
            Assert.Equal(Euro, (new Money(1m) + new Money(1m, Euro)).Wallet);
            // Adding amounts from two different wallets throws.
            Assert.Throws<TorsatraException>(() => new Money(1m, Euro) + new Money(1m, Dollar));
            // Zero in a set wallet still equals ZERO, and a negative amount is less than it.
            Assert.True(new Money(0m, Dollar) == Money.ZERO);
            Assert.True(new Money(-1m, Dollar) < Money.ZERO);
            // An amount in ANY_WALLET compares by value with an amount in a set wallet, so 5 is
            // greater than 4.
            Assert.True(new Money(5m, Money.ANY_WALLET) > new Money(4m, Dollar));
            // A null transport reads as ZERO.
            Assert.Equal(Money.ZERO, TLConverter.GetMoney(null));
            // A transport amount reads back with its wallet, and PrepareMoney turns it into the
            // same decimal again.
            Money read = TLConverter.GetMoney(new TMoney { value = 7.25m.PrepareDecimal(), wallet = Euro.CreateTransport() });
            Assert.Equal(new Money(7.25m, Euro), read);
            Assert.Equal(7.25m, TLConverter.PrepareMoney(read).value.GetDecimal());
        }
    }
}
