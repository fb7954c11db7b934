/*
 * Checks the contests list and a contest's ranks through ReportGridContext against the fixture's
 * game server. Filter choices are checked in the transport filter the report builds. Loaded rows
 * are then checked through the report's column properties for value, display text, description,
 * color and progress format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The contests list and a contest's ranks through the report framework, against the server
    /// stand-in (its data file holds the hidden contest "Weekly race" with two participants).
    /// </summary>
    public class ContestsTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public ContestsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Contests_list_sends_types_and_attributes_and_shows_status_schedule_and_instant_prizes_paid_of_the_limit()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new ContestsDescriptor(), server);
            // Reads a filter property by name, through reflection on the current filter's type.
            Func<string, object> field = name => report.CurrentFilter.GetType().GetProperty(name).GetValue(report.CurrentFilter);
            ((ListSelector)field("ContestTypes")).SelectItems(new BLBaseGUID(0L, 3));
            ((IThreeStateMultiSelector)field("ContestAttribute")).States = new Dictionary<object, bool?> { [new BLBaseGUID(0L, 1)] = false };
            var sent = (TContestListFilter)report.GetTransportFilter();
            // The contest type is compared with leading zeros trimmed, so 3 matches a zero-padded
            // value.
            Assert.Equal("3", Assert.Single(sent.contestTypes).value.TrimStart('0'));
            // The attribute set to false in the three-state selector is sent with enabled false.
            Assert.False(Assert.Single(sent.attributes).enabled);
            Assert.True((await report.LoadAsync()).IsLoaded);

            BLBase row = Assert.Single(report.Rows);
            Func<string, ReportProperty> column = name => report.Columns.Single(property => property.Name == name);
            Assert.Equal("Weekly race", column("Name").GetValue(row));
            Assert.Equal("Hand for hand", column("ContestTypeName").GetValue(row));
            // The display value adds the contest's visibility in parentheses after its status.
            Assert.Equal("Seat players (Hidden)", column("StatusString").GetDisplayValue(row));
            Assert.Equal("Weekly x2", column("Schedule").GetValue(row).ToString());

            ReportProperty instantPrizes = column("InstantPrizes");
            // Instant prizes cannot be sorted. The cell lists each prize on its own line, and the
            // description counts paid prizes against the limit.
            Assert.False(instantPrizes.AllowSort);
            Assert.Equal("€100.00" + Environment.NewLine + "Random prize: T-shirt x2", instantPrizes.GetDisplayValue(row));
            Assert.Equal("Paid 3/12 prizes", instantPrizes.GetDescription(row));
            // The progress format turns 3 paid of 12 into 3 / 12 = 25%, drawn in light blue.
            var progress = (ProgressValue)instantPrizes.Descriptor.Format(PropertyAspect.Progress, instantPrizes.GetValue(row), (BLReportBase)row);
            Assert.Equal(25m, progress.Percent);
            Assert.Equal(Color.LightBlue, progress.Color);
        }

        [Fact]
        public async Task Ranks_of_a_contest_show_its_participants_with_place_prize_and_exclusion_rules()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new ContestRanksDescriptor(), server);
            // Without a contest id the filter cannot be applied, so ContestId is set before
            // loading.
            Assert.False(report.CurrentFilter.IsAppliable());
            report.CurrentFilter.GetType().GetProperty("ContestId").SetValue(report.CurrentFilter, new BLBaseGUID(0L, 0xc871));
            Assert.True((await report.LoadAsync()).IsLoaded);
            // The id is sent as hexadecimal text and compared with leading zeros trimmed.
            Assert.Equal("c871", ((TContestRanksFilter)report.GetTransportFilter()).contest.value.TrimStart('0'));

            // The stand-in answers the ranks of every contest: those of this one are checked.
            var rows = report.Rows.Where(r => (string)r.GetType().GetProperty("ContestName").GetValue(r) == "Weekly race").ToList();
            // Weekly race has exactly two participants: one excluded, the other ranked with an
            // unpaid prize.
            Assert.Equal(2, rows.Count);
            Func<string, ReportProperty> column = name => report.Columns.Single(property => property.Name == name);
            BLBase excluded = rows.Single(r => r.GetType().GetProperty("Status").GetValue(r).ToString() == "Excluded");
            BLBase unpaid = rows.Single(r => r != excluded);

            // A ranked participant shows place 1,234 with a group separator and no color, and a
            // 25.00 prize described as not paid.
            Assert.Equal("1,234", column("Place").GetDisplayValue(unpaid));
            Assert.Null(column("Place").GetColor(unpaid));
            Assert.Equal("25.00", column("FinalPrizes").GetDisplayValue(unpaid).ToString());
            Assert.Equal("Prize is not paid", column("FinalPrizes").GetDescription(unpaid));

            // An excluded participant shows "-" for place, with a color but no description. It has
            // no prize description, and the exclusion reason appears under Details.
            Assert.Equal("-", column("Place").GetDisplayValue(excluded));
            Assert.Null(column("Place").GetDescription(excluded));
            Assert.NotNull(column("Place").GetColor(excluded));
            Assert.Null(column("FinalPrizes").GetDescription(excluded));
            Assert.Equal("Contest is not available for default players", column("Details").GetDisplayValue(excluded));
        }
    }
}
