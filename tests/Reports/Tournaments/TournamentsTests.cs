using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    public class TournamentsTests : IClassFixture<GameServerFixture>
    {
        // Tournament runs that data.json holds: a completed regular one and a running one.
        private static readonly BLBaseGUID SundayMillion = new BLBaseGUID("00000000000000000000000000000101");
        private static readonly BLBaseGUID NightlyTurbo = new BLBaseGUID("00000000000000000000000000000102");

        private readonly GameServerFixture server;

        public TournamentsTests(GameServerFixture server)
        {
            this.server = server;
        }

        private static object Cell(ReportContext report, BLBase row, string column)
        {
            return report.Columns.Single(c => c.Name == column).GetValue(row);
        }

        private static async Task<ReportGridContext> OpenRoot(ExplorerDescriptor explorer, IServer logged, BLBaseGUID run)
        {
            var root = new ReportGridContext(explorer.RootReport, logged);
            ((IGUIDListFilter)root.CurrentFilter).Ids = new BLGUIDList { run };
            Assert.True((await root.LoadAsync()).IsLoaded);
            return root;
        }

        [Fact]
        public async Task TournamentExplorer_OpenedByItsName_ShowsTheRun_ItsTables_AndItsLobbyActions()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("TournamentExplorer");

            ReportGridContext summary = await OpenRoot(explorer, logged, SundayMillion);

            BLBase run = Assert.Single(summary.Rows);
            Assert.Equal(SundayMillion, run.Guid);
            Assert.Equal("Sunday Million", Cell(summary, run, "TournamentName"));
            Assert.Equal("Completed", Cell(summary, run, "DetailedStatus"));
            Assert.Equal("Visible", Cell(summary, run, "Visibility"));

            var tables = new ReportGridContext(explorer.ReportTree.OfType<ReportDescriptor>().Single(), logged, run);
            await tables.LoadAsync();
            Assert.Equal(SundayMillion.CreateTransport().value, Assert.Single(((TPokerTournamentTableFilter)tables.GetTransportFilter()).tournamentGuids).value);
            Assert.Equal(new[] { "Sunday Million #1", "Sunday Million #2" }, tables.Rows.Select(row => Cell(tables, row, "TableName")).OrderBy(name => name));

            summary.Select(new[] { run });
            var actions = summary.Descriptor.ActionTree.OfType<IAction>().ToList();
            Assert.Equal(new[] { ActionState.Enabled, ActionState.Disabled }, actions.Select(summary.GetActionState).ToArray());
            Assert.NotNull(ExplorerRegistry.Instance.GetExplorer("SitNGoExplorer"));
        }

        [Fact]
        public async Task Summary_StatusesAndVisibility_DecideTheLobbyActions_AndAnEmptyRootLoadsNothing()
        {
            IServer logged = await ServerManager.Instance.Login(server.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("SitNGoExplorer");

            ReportGridContext summary = await OpenRoot(explorer, logged, NightlyTurbo);
            BLBase run = Assert.Single(summary.Rows);
            Assert.Equal("Running", Cell(summary, run, "DetailedStatus"));
            Assert.Equal("Hidden", Cell(summary, run, "Visibility"));
            Assert.Equal("5.50 (5.00 + 0.50)", Cell(summary, run, "BuyInCostDetails")?.ToString().Replace(",", "."));
            summary.Select(new[] { run });
            Assert.Equal(new[] { ActionState.Disabled, ActionState.Enabled },
                summary.Descriptor.ActionTree.OfType<IAction>().Select(summary.GetActionState).ToArray());

            var empty = new ReportGridContext(explorer.RootReport, logged);
            Assert.False(empty.CurrentFilter.IsAppliable());
            await empty.LoadAsync();
            Assert.Empty(empty.Rows);
        }
    }
}
