/*
 * Builds rows of the poker tables history and game sessions reports straight from transport
 * records and reads the properties the grid shows. Create resolves a row type under the History
 * namespace and calls its constructor with the record and the logged-in server. Get reads any
 * property by name. Amount wraps a decimal as a transport TMoney.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// Rows of the poker tables history and game sessions reports, from what the server sends
    /// (the stand-in's session data offers Texas Hold'em played from the accountable Cash wallet,
    /// and Clan coins, which is not accountable).
    /// </summary>
    public class PokerTablesHistoryTests : IClassFixture<GameServerFixture>
    {
        private const string History = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.";
        private readonly GameServerFixture gameServer;

        public PokerTablesHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Binding flags include non-public constructors, so rows can be built even when their
        /// constructors are internal.
        /// </summary>
        private static object Create(string typeName, params object[] args) =>
            Activator.CreateInstance(typeof(BLReportBase).Assembly.GetType(History + typeName, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private static object Get(object owner, string property) => owner.GetType().GetProperty(property).GetValue(owner);

        /// <summary>
        /// PrepareDecimal converts the amount into transport form. The session row reads it back as
        /// a plain value: Amount(-4.5m) gives a WinLoss whose Value is -4.5.
        /// </summary>
        private static TMoney Amount(decimal value) => new TMoney { value = TLConverterBase.PrepareDecimal(value) };

        /// <summary>
        /// A table with no finish date is opened until an update brings one; its hands open the hand
        /// history only when it has any.
        /// </summary>
        [Fact]
        public async Task Table_rows_show_status_and_hands_link_from_the_table()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // No finish date is given, so the row counts as opened, and twelve hands make the
            // Hands cell a link.
            var table = new TPokerTable
            {
                guid = new BLBaseGUID(0, 0x71).PrepareGuid(), gameName = "Texas Hold'em", name = "Oak", seats = 6, hands = 12,
                lowStake = Amount(1m), highStake = Amount(2m), startDate = new DateTime(2026, 1, 2)
            };
            var row = (BLReportBase)Create("TablesHistory.PokerTableHistoryReport", table, server);

            Assert.Equal("Texas Hold'em", Get(row, "GameType"));
            Assert.True((bool)Get(row, "IsOpened"));
            Assert.True(((NumericLinkValue)Get(row, "Hands")).Showlink);
            // An update carrying only a finish date closes the row, and FinishDate then reports
            // that date.
            row.UpdateProperties(new TPokerTable { finishDate = new DateTime(2026, 1, 3) });
            Assert.False((bool)Get(row, "IsOpened"));
            Assert.Equal(new DateTime(2026, 1, 3), Get(row, "FinishDate"));

            // The record is changed and a fresh row built from it. With zero hands that row shows
            // no link.
            table.hands = 0;
            Assert.False(((NumericLinkValue)Get(Create("TablesHistory.PokerTableHistoryReport", table, server), "Hands")).Showlink);
        }

        [Fact]
        public async Task Session_rows_show_the_player_money_and_hands_link()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // With no finish date the session is not closed. elapsedTimeMillis 90000 reads back as
            // an ElapsedTime of 90 seconds.
            var session = new TPokerSession
            {
                guid = new BLBaseGUID(0, 0x72).PrepareGuid(), gameName = "Texas Hold'em", tableName = "Oak", hands = 3,
                user = new TUser { guid = new BLBaseGUID(0, 0x73).PrepareGuid(), login = "ALICE", nickName = "Alice",
                    type = new BLBaseGUID(0, 1).PrepareGuid(), status = new BLBaseGUID(0, 1).PrepareGuid() },
                lowStake = Amount(1m), highStake = Amount(2m), winLoss = Amount(-4.5m), elapsedTimeMillis = 90000,
                startDate = new DateTime(2026, 1, 2), ipAddresses = new[] { "10.0.0.1", "10.0.0.2" }
            };
            object row = Create("PokerGameSessions.PokerGameSessionReport", session, server);

            // The login link shows the user's login, not the nickname.
            Assert.Equal("ALICE", Get(row, "UserLoginLink").ToString());
            Assert.Equal(-4.5m, ((Money)Get(row, "WinLoss")).Value);
            Assert.Equal(TimeSpan.FromSeconds(90), Get(row, "ElapsedTime"));
            Assert.False((bool)Get(row, "IsSessionClosed"));
            Assert.True(((NumericLinkValue)Get(row, "Hands")).Showlink);
        }
    }
}
