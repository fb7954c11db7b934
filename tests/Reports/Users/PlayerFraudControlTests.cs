/*
 * Checks the fraud control reports on a player against the GameServerFixture. Each test logs in as
 * the admin and builds a ReportGridContext from a descriptor. The descriptor is either picked out
 * of the PlayerExplorer's report tree or created directly. Filter values are set through
 * reflection, because CurrentFilter is only known as an object. The test reads the transport
 * filter the report would send, loads the report, and then checks the sent fields and the cells of
 * the returned rows through ReportCells.Cell.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The fraud control reports on players: the Player Explorer's player links and black list,
    /// and the suspicious players list, against the server stand-in.
    /// </summary>
    public class PlayerFraudControlTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// One fixture instance is shared by every test of the class through IClassFixture; only
        /// its Url and admin credentials are used here.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public PlayerFraudControlTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Player_links_of_the_explorer_ask_for_the_player_and_show_the_conflict_player_and_the_suspicion_raised()
        {
            // The server handle from the login is passed to every report object below and is given
            // back to Logout at the end.
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The explorer's player, bound to the logged-in server; the same value is later
            // compared with the id the filter carries.
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            // Single throws unless the tree holds exactly one PlayerLinksDescriptor. The BLUser
            // carrying the player's Guid is the object the report runs for.
            var links = new ReportGridContext(explorer.ReportTree.OfType<PlayerLinksDescriptor>().Single(), server, new BLUser(server) { Guid = player });

            // The filter is read before loading, so it shows what the report sends from its
            // defaults. The cast fails if the report builds another filter type.
            var sent = (TPlayerAnalizerFilter)links.GetTransportFilter();
            AsyncCallEventArgs loaded = await links.LoadAsync();

            // The filter must carry the explorer's player as its one and only entry; the transport
            // id is turned back into a BLBaseGUID for the comparison.
            Assert.Equal(player, new BLBaseGUID(sent.players.Single()));
            // If loading failed, the load error's text becomes the assertion message.
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase row = links.Rows.Single();
            Assert.Equal("jdoe2", ReportCells.Cell(links, row, "ConflictPlayer").ToString());
            // The expected values are booleans compared against the object cell, so the cell must
            // hold a bool and not its text.
            Assert.Equal(true, ReportCells.Cell(links, row, "IPP"));
            Assert.Equal(false, ReportCells.Cell(links, row, "FNPP"));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Black_list_of_the_explorer_asks_for_the_player_and_shows_the_matched_entry_by_its_kind()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            var blackList = new ReportGridContext(explorer.ReportTree.OfType<PlayerBlackListDescriptor>().Single(), server, new BLUser(server) { Guid = player });

            // The filter's type is not known statically, so its Value property is set by
            // reflection. If the property were missing, GetProperty would return null and the call
            // would throw.
            blackList.CurrentFilter.GetType().GetProperty("Value").SetValue(blackList.CurrentFilter, "blocked");
            var sent = (TBlackListFilter)blackList.GetTransportFilter();
            AsyncCallEventArgs loaded = await blackList.LoadAsync();

            Assert.Equal(player, new BLBaseGUID(sent.players.Single()));
            // The typed value must reach the transport filter unchanged.
            Assert.Equal("blocked", sent.value);
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase row = blackList.Rows.Single();
            Assert.Equal("jdoe", ReportCells.Cell(blackList, row, "PlayerName"));
            // The kind cell is compared through ToString, so only its displayed text is checked,
            // whatever object it holds.
            Assert.Equal("Email", ReportCells.Cell(blackList, row, "Type").ToString());
            Assert.Equal("jdoe@blocked.example", ReportCells.Cell(blackList, row, "Value"));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Suspicious_players_send_the_chosen_suspicions_of_every_kind_together_and_show_the_flags()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The descriptor is created directly rather than found in an explorer, and the context
            // object is null because this list covers the whole server.
            var report = new ReportGridContext(new Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Players.SuspiciousPlayersDescriptor(), server, null);
            // The filter is read once and reused. The two selectors below are fetched by
            // reflection and each gets one suspicion chosen, from two different kinds.
            object filter = report.CurrentFilter;
            ((ListSelector)filter.GetType().GetProperty("PlayerPlayer").GetValue(filter)).SelectItems(new BLBaseGUID(0L, 2L));
            ((ListSelector)filter.GetType().GetProperty("Others").GetValue(filter)).SelectItems(new BLBaseGUID(0L, 4L));

            var sent = (TSuspiciousPlayersFilter)report.GetTransportFilter();
            AsyncCallEventArgs loaded = await report.LoadAsync();

            // Assert.Equal compares sequences in order: the PlayerPlayer choice must come before
            // the Others choice, both in one suspicionsId list.
            Assert.Equal(new[] { new BLBaseGUID(0L, 2L), new BLBaseGUID(0L, 4L) }, sent.suspicionsId.Select(id => new BLBaseGUID(id)));
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            BLBase row = report.Rows.Single();
            // Only one row comes back, and its two flag cells must differ, so each column is read
            // from its own value.
            Assert.Equal(true, ReportCells.Cell(report, row, "FDB"));
            Assert.Equal(false, ReportCells.Cell(report, row, "IPP"));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Audit_log_of_the_explorer_offers_the_players_operations_and_sends_the_chosen_one_for_the_player()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var player = new BLGUID(new BLBaseGUID(0L, 77L), server);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PlayerExplorer");
            var log = new ReportGridContext(explorer.ReportTree.OfType<PlayerAuditLogDescriptor>().Single(), server, new BLUser(server) { Guid = player });
            object filter = log.CurrentFilter;
            // The Operations selector is cast to its generic type so that SelectItems can be
            // called on it directly.
            var operations = (GroupedMultiSelector<BLBaseGUID, string>)filter.GetType().GetProperty("Operations").GetValue(filter);
            // Names maps each operation id to its caption; only the captions are compared, in
            // order, against the expected list.
            var offered = (System.Collections.Generic.IReadOnlyDictionary<BLBaseGUID, string>)operations.GetType().GetProperty("Names").GetValue(operations);
            // Operations of the player, game machine and clan categories only.
            Assert.Equal(new[] { "Lock player", "Ban player", "Game machine status changed" }, offered.Values);
            // Single throws if the caption is missing or appears twice, so the id used below is
            // the one for that caption.
            var lockPlayer = offered.Single(pair => pair.Value == "Lock player").Key;
            operations.SelectItems(new[] { lockPlayer });
            // The text "system" typed in InitiatorMask must become initiatorIsSystem being true in
            // the sent filter.
            filter.GetType().GetProperty("InitiatorMask").SetValue(filter, "system");

            var sent = (TPlayerAuditLogFilter)log.GetTransportFilter();
            AsyncCallEventArgs loaded = await log.LoadAsync();

            // The player from the explorer is the only entry in playerGuids.
            Assert.Equal(player, new BLBaseGUID(sent.playerGuids.Single()));
            Assert.Equal(lockPlayer, new BLBaseGUID(sent.operations.Single()));
            Assert.True(sent.initiatorIsSystem);
            Assert.True(loaded.IsLoaded, loaded.Error?.ToString());
            // Rows are found by their operation caption; each caption must match exactly one
            // returned row.
            BLBase byAdmin = log.Rows.Single(row => (string)ReportCells.Cell(log, row, "OperationType") == "Lock player");
            BLBase byAgent = log.Rows.Single(row => (string)ReportCells.Cell(log, row, "OperationType") == "Ban player");
            Assert.Equal("jdoe", ReportCells.Cell(log, byAdmin, "Player"));
            // An admin's name is shown without a link; an agent's opens the agent.
            Assert.False(((Com.Torsatra.ServiceManager.BaseUI.LinkValue)ReportCells.Cell(log, byAdmin, "PlayerInitiatorLink")).ShowButton);
            Assert.True(((Com.Torsatra.ServiceManager.BaseUI.LinkValue)ReportCells.Cell(log, byAgent, "PlayerInitiatorLink")).ShowButton);
            // Logout ends the session opened at the start of the test.
            await ServerManager.Instance.Logout(server);
        }
    }
}
