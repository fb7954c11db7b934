/*
 * Loads the rummy hand reports and the detailed hand window from the fixture's server and checks
 * what grid rows, WinForms lists and attribute formatters produce. The grid context is driven
 * directly, with its filter set by reflection, while the tree test opens the same reports through
 * ControllersManager by menu path. Window steps run on the UI thread and pump messages until the
 * lists filled in the background reach their expected sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The rummy tables and hands history reports and the detailed hand history window, against the
    /// server stand-in (its data file holds the open rummy table 0x700, its hands 7001 and 7002 and a
    /// hand's details).
    /// </summary>
    public class RummyHandHistoryTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Shared through IClassFixture; only its Url is read, to log in.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public RummyHandHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Report_loads_the_table_hands_and_the_window_lists_them_with_their_winners_and_the_selected_hands_details()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new RummyHandDescriptor(), server);
            // The hands report needs a table: an empty filter is not appliable, so TableId is set
            // by reflection before loading, since the filter's type is not known here.
            Assert.False(report.CurrentFilter.IsAppliable());
            report.CurrentFilter.GetType().GetProperty("TableId").SetValue(report.CurrentFilter, new BLBaseGUID(0, 0x700));

            Assert.True((await report.LoadAsync()).IsLoaded);
            // Each row carries its winners as text, and the rows come in hand order.
            Assert.Equal(new[] { "Ann", "Bob" }, report.Rows.Select(row => (string)row.GetType().GetProperty("Winners").GetValue(row)));
            report.Select(new[] { report.Rows[1] });
            // The first action in the tree opens the detailed window, and it is enabled for a
            // single selected hand.
            var view = (IAction)report.Descriptor.ActionTree[0];
            Assert.Equal(ActionState.Enabled, report.GetActionState(view));

            UiSteps.OnUiThread(() =>
            {
                report.RunAction(view);
                // The window is looked up among the open forms by type name right after RunAction;
                // Single fails if there is none or more than one.
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "DetailedHandHistoryForRummyForm");
                // handsList is a private field, read by reflection. It fills in the background, so
                // the pump waits for both hands.
                var hands = (ListView)window.GetType().GetField("handsList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(window);
                UiSteps.PumpUntil(() => hands.Items.Count == 2);
                // The first sub-item is the hand number and the second the winner.
                Assert.Equal(new[] { "7001 Ann", "7002 Bob" }, hands.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + " " + item.SubItems[1].Text));
                // The selected hand's rounds, a line per player, and what each player paid and won.
                string[] Lines(string firstColumn) => UiSteps.All(window).OfType<ListView>().Single(list => list.Columns[0].Text == firstColumn)
                    .Items.Cast<ListViewItem>().Select(item => string.Join(" ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text)).TrimEnd()).ToArray();
                // Lists are told apart by the header of their first column. Sub-item texts are
                // joined by spaces and trailing spaces are trimmed, so a player with no cards ends
                // after the score. Pumping stops once the player list has two lines, that is, once
                // the selected hand's details have arrived.
                UiSteps.PumpUntil(() => Lines("Player").Length == 2);
                Assert.Equal(new[] { "1 Ann Lost 25 25 Kh Qh 3c", "1 Bob Won 0 0" }, Lines("Round"));
                // Money cells carry the currency sign and two decimals.
                Assert.Equal(new[] { "Ann €0.50 €0.05 €0.00", "Bob €0.50 €0.05 €1.00" }, Lines("Player"));
                // Closing the window keeps later lookups in Application.OpenForms from finding it.
                window.Close();
            });
        }

        [Fact]
        public async Task Tables_history_offers_the_open_tables_actions_and_opens_its_hands_below_it()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // OpenServerExplorerReport follows the tree by captions; for the one table row, both
            // of its actions are enabled.
            ReportContext tables = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Rummy games", "Rummy tables history");
            tables.Select(new[] { Assert.Single(tables.Rows) });
            Assert.Equal(ActionState.Enabled, tables.GetActionState(ReportSteps.Action(tables, "View detailed hand history")));
            Assert.Equal(ActionState.Enabled, tables.GetActionState(ReportSteps.Action(tables, "Close table")));
            // Opened below the tables report, the hands report gets its table from the tree, so it
            // lists the hands without a filter being set here.
            ReportContext hands = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), admin, "Rummy games", "Rummy tables history", "Rummy hands history");
            Assert.Equal(new[] { "Ann", "Bob" }, hands.Rows.Select(row => (string)row.GetType().GetProperty("Winners").GetValue(row)));
        }

        /// <summary>
        /// The hand number cell: one black marker per kind in time order, the jackpot last; its
        /// tooltip: a line per kick, ban and finished captcha, red for an active ban.
        /// </summary>
        [Fact]
        public async Task Hand_attributes_show_markers_and_tooltip_lines_in_time_order()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new RummyHandDescriptor(), server);
            report.CurrentFilter.GetType().GetProperty("TableId").SetValue(report.CurrentFilter, new BLBaseGUID(0, 0x700));
            await report.LoadAsync();
            // Turns a number into the 32-digit hex string a TGuid holds.
            TGuid Id(int value) => new TGuid { value = value.ToString("x32") };
            // Minutes of one fixed hour, so the events sort by minute: the ban list entry without
            // minutes at 1 (shown as a kick), captchas at 3 and 4, and the 30-minute ban at 5.
            DateTime At(int minute) => new DateTime(2026, 12, 10, 20, minute, 0, DateTimeKind.Utc);
            var bans = new List<BLBanInfo>
            {
                new BLBanInfo(new TBanInfo { banDate = At(5), minutes = 30, nickname = "Ann", type = Id(2), status = Id(1) }),
                new BLBanInfo(new TBanInfo { banDate = At(1), nickname = "Bob", type = Id(3), status = Id(3) })
            };
            var captchas = new List<BLCaptcha>
            {
                new BLCaptcha(new TCaptcha { startDate = At(3), nickname = "Cid", status = Id(3) }),
                new BLCaptcha(new TCaptcha { startDate = At(4), nickname = "Dan", status = Id(2) })
            };
            Assembly reports = typeof(RummyHandDescriptor).Assembly;
            const string ns = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes.";
            // Non-public constructor, taking hand number 7001, the bans, the captchas, two nulls
            // and true.
            object value = Activator.CreateInstance(reports.GetType(ns + "HandPlayerAttributesValue"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { 7001L, bans, captchas, null, null, true }, null);
            // Builds a formatter by name through its non-public constructor and formats the value
            // for the first row.
            string Format(string formatter)
            {
                object instance = Activator.CreateInstance(reports.GetType(ns + formatter), true);
                return (string)instance.GetType().GetMethod("Format").Invoke(instance, new[] { value, report.Rows[0] });
            }

            // Markers joined by spaces in time order (kick, captcha, ban), with the jackpot last,
            // then two spaces and the hand number.
            Assert.Equal(string.Join(" ", AttributesFormatter<object>.KickedBlack, AttributesFormatter<object>.CaptchaBlack,
                AttributesFormatter<object>.BanBlack, AttributesFormatter<object>.Jackpot) + "  7001", Format("HandPlayerAttributesValueFormatter"));
            // Tooltip lines are split at the line-break tags. The captcha at minute 4 adds no
            // line, so three remain.
            string[] lines = Format("HandPlayerAttributesValueDescriptionFormatter").Split(new[] { "<br>" }, StringSplitOptions.None);
            Assert.Equal(3, lines.Length);
            // EndsWith skips whatever precedes the icon. The kick's icon is red, the captcha that
            // passed shows green, and the ban that is still active shows red.
            Assert.EndsWith(AttributesFormatter<object>.KickedRed + " <b>Bob</b> was kicked", lines[0]);
            Assert.EndsWith(AttributesFormatter<object>.CaptchaGreen + " <b>Cid</b> passed captcha", lines[1]);
            Assert.EndsWith(AttributesFormatter<object>.BanRed + " <b>Ann</b> banned for 30 min", lines[2]);
        }
    }
}
