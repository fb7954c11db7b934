/*
 * Checks the tournament opponents statistics in two ways. First, a ReportGridContext is built over
 * the server-wide descriptor, and another over the player descriptor with a user as its context.
 * Second, an explorer is opened through ControllersManager to reach the child report of a pair's
 * tournaments. Filters are set by reflection and checked in their transport form, then the reports
 * are loaded and their cells read through ReportCells. The child report takes the parent's query
 * id and the selected pair's id into its filter.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The tournament opponents statistics, server-wide and for one player, through the report
    /// framework against the server stand-in (its data file holds alice and carol's pair, which
    /// raises the positive ROI and same IPs suspicions): the Server Explorer's report and the
    /// Player Explorer's.
    /// </summary>
    public class TournamentOpponentsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public TournamentOpponentsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Opponents_ServerWideAndForAPlayer_ShowEachPairsSidesResultsAndSuspicions_AskedWithTheChosenSuspicions()
        {
            IServer logged = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new TournamentOpponentStatisticsDescriptor(), logged);
            // Each suspicion is a bool property of the filter, set by reflection.
            report.CurrentFilter.GetType().GetProperty("SameIp").SetValue(report.CurrentFilter, true);
            report.CurrentFilter.GetType().GetProperty("RoiImproved").SetValue(report.CurrentFilter, true);
            var filter = (TTournamentOpponentStatisticsFilter)report.GetTransportFilter();
            // Two flags give two suspicion ids in this order; each transport id is rebuilt as a
            // BLBaseGUID for the comparison.
            Assert.Equal(new[] { new BLBaseGUID(0L, 2L), new BLBaseGUID(0L, 4L) }, filter.suspicions.Select(id => new BLBaseGUID(id)));
            // The test does not set the games-number lower bound, so the 20 is the filter's own
            // default.
            Assert.Equal(20L, filter.gamesNumber.low);
            Assert.True((await report.LoadAsync()).IsLoaded);
            // With both suspicions asked for, the pair is the only row.
            BLBase pair = Assert.Single(report.Rows);
            Assert.Equal("alice", Cell(report, pair, "HeroLogin").ToString());
            Assert.Equal("Latvia", Cell(report, pair, "HeroCountry"));
            Assert.Equal("carol", Cell(report, pair, "OpponentLogin").ToString());
            Assert.Equal("Norway", Cell(report, pair, "OpponentCountry"));
            Assert.Equal("Regular", Cell(report, pair, "GameType"));
            // Suspicions come as one comma-separated text.
            Assert.Equal("Both ROI is positive, Same IPs", Cell(report, pair, "SuspicionTypes"));
            // Games is a long and the ROI values are decimals, so the expected values are typed to
            // match.
            Assert.Equal(24L, Cell(report, pair, "Games"));
            Assert.Equal(50m, Cell(report, pair, "HeroRoi"));
            Assert.Equal(-4m, Cell(report, pair, "OppRoiDiff"));
            // In the server-wide report, the hero's login is the pair row's default explorer
            // column.
            Assert.Equal("HeroLogin", ((BLReportBase)pair).DefaultExplorer);

            // The user is built locally with only an id on this server; the player report takes it
            // as its context.
            var alice = new BLUser(logged) { Guid = new BLGUID(new BLBaseGUID("00000000000000000000000000000912"), logged) };
            var opponents = new ReportGridContext(new PlayerTournamentOpponentsDescriptor(), logged, alice);
            // At least five games together, with no upper bound.
            opponents.CurrentFilter.GetType().GetProperty("GamesTogether").SetValue(opponents.CurrentFilter, new BLLongRange(5, null));
            Assert.True((await opponents.LoadAsync()).IsLoaded);
            BLBase opponent = Assert.Single(opponents.Rows);
            // Hero is a plain string here, while OpponentLogin still needs ToString.
            Assert.Equal("alice", Cell(opponents, opponent, "Hero"));
            Assert.Equal("carol", Cell(opponents, opponent, "OpponentLogin").ToString());
            // In a player's report, the opponent rather than the hero is the default explorer
            // column.
            Assert.Equal("OpponentLogin", ((BLReportBase)opponent).DefaultExplorer);
        }
        /// <summary>
        /// The tournaments a pair played together, below the opponents in the Server Explorer: opened
        /// for the pair selected there, in the query of the opponents' load.
        /// </summary>
        [Fact]
        public async Task Opponent_tournaments_are_asked_for_the_selected_pair_in_the_opponents_query_and_open_the_pairs_hands()
        {
            IServer logged = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // ControllersManager opens the explorer and its reports, so the child report is opened
            // with the explorer and its parent report.
            var manager = new ControllersManager();
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), logged, null);
            // Nodes are found by title; Single throws if a title is missing or repeated.
            ExplorerTreeNode opponentsNode = explorer.Tree.Single(node => node.Title == "Poker games").Children.Single(node => node.Title == "Tournament opponents");
            ReportContext opponents = await manager.OpenReport(opponentsNode.Report, explorer);
            // The first pair is selected before the child report opens, since the child's filter
            // is taken from that selection.
            BLBase pair = opponents.Rows.First();
            opponents.Select(new[] { pair });
            ExplorerTreeNode tournamentsNode = opponentsNode.Children.Single();
            // Opened together with the node's parent report, which supplies the query id and the
            // pair id.
            ReportContext tournaments = await manager.OpenReport(tournamentsNode.Report, explorer, tournamentsNode.ParentReport);
            object filter = tournaments.CurrentFilter;
            // The child's filter carries the opponents' query id and the selected pair's id.
            Assert.Equal(opponents.CurrentFilter.QueryId, filter.GetType().GetProperty("ParentQueryId").GetValue(filter));
            Assert.Equal((BLBaseGUID)pair.Guid, filter.GetType().GetProperty("ParentId").GetValue(filter));
            // The stand-in does not narrow a read below a pair: erin's tournament with dave comes too.
            BLBase tournament = tournaments.Rows.Single(row => Cell(tournaments, row, "TournamentNameLink").ToString() == "Sunday Million");
            tournaments.Select(new[] { tournament });
            // The child report has exactly one action, and it is enabled for the selected
            // tournament.
            Assert.Equal(ActionState.Enabled, tournaments.GetActionState(tournamentsNode.Report.ActionTree.OfType<IAction>().Single()));
            manager.CloseExplorer(explorer);
        }
    }
}
