/*
 * Opens the Server Explorer's Online players report and checks the transport filter built from a
 * chosen session type and the cells of known rows. It also checks the ban marker in a nickname and
 * which ban, unban and CAPTCHA actions are enabled for each row. Rows are found by login through
 * the Login column, and a ban is read by reflection from the Nickname cell's value. Banning runs
 * the action on the UI thread, answers its modal dialog from a Windows Forms timer, and waits for
 * RowsChanged to confirm the reload.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters.Attributes;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// The online players of the Server Explorer's Players folder: the filter sent, the rows, and
    /// the ban and captcha actions offered by the kind of session and the player's ban.
    /// </summary>
    public class OnlinePlayersTests : IClassFixture<GameServerFixture>
    {
        private readonly GameServerFixture gameServer;

        public OnlinePlayersTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Opens the report through the tree path Players, Online players and fails the test unless
        /// the first load completes.
        /// </summary>
        private static async Task<ReportContext> Open(ControllersManager manager, IServer admin)
        {
            ReportContext report = await ReportSteps.OpenServerExplorerReport(manager, admin, "Players", "Online players");
            Assert.True((await report.LoadAsync()).IsLoaded);
            return report;
        }

        /// <summary>
        /// Matches the Login column's raw value; Single throws if no row, or more than one row, has
        /// the login.
        /// </summary>
        private static BLBase Row(ReportContext report, string login) =>
            report.Rows.Single(row => report.Columns.Single(c => c.Name == "Login").GetValue(row).ToString() == login);

        // The ban of the row's nickname, as its cell shows it.
        private static object Ban(ReportContext report, BLBase row)
        {
            object nickname = ReportCells.Cell(report, row, "Nickname");
            // The Nickname cell holds an object with a Ban property, read by reflection; null
            // means the player has no ban.
            return nickname.GetType().GetProperty("Ban").GetValue(nickname);
        }

        [Fact]
        public async Task Player_banned_on_table_for_the_minutes_chosen_shows_the_ban_once_the_report_reloads()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext online = await Open(manager, admin);
                ((ListSelector)online.CurrentFilter.GetType().GetProperty("SessionType").GetValue(online.CurrentFilter)).SelectItems(new BLBaseGUID(0L, 1L));
                // The line above selects the session type through the filter's SessionType list
                // selector, reached by reflection; the filter built for the server must then carry
                // exactly that one type.
                var sent = (TPlayersOnlineFilter)online.GetTransportFilter();
                Assert.Equal(new BLBaseGUID(0L, 1L), new BLBaseGUID(sent.sessionTypes.Single()));
                BLBase jdoe = Row(online, "jdoe");
                Assert.Equal("Windows", ReportCells.Cell(online, jdoe, "Client"));
                // Both addresses are expected in one cell, joined by a newline.
                Assert.Equal("10.0.0.7\n10.0.0.8", ReportCells.Cell(online, jdoe, "IpAddress"));
                Assert.Null(Ban(online, jdoe));

                // Completed by the first RowsChanged after the ban; TrySetResult ignores any later
                // reload.
                var reloaded = new TaskCompletionSource<bool>();
                online.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
                UiSteps.OnUiThread(() =>
                {
                    // RunAction shows a modal dialog and does not return until it closes, so this
                    // timer, ticking on the UI thread inside the dialog's message loop, sets 30
                    // minutes and clicks the accept button; it stops at the first modal form, so
                    // it acts only once.
                    var timer = new Timer { Interval = 50 };
                    timer.Tick += (sender, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                        if (dialog == null)
                            return;
                        timer.Stop();
                        ((NumericUpDown)dialog.Controls.Find("minutes", true).Single()).Value = 30;
                        ((Button)dialog.AcceptButton).PerformClick();
                    };
                    online.Select(new[] { jdoe });
                    timer.Start();
                    online.RunAction(ReportSteps.Action(online, "Ban player on table"));
                    // Disposed only after RunAction returns, by which time the dialog has been
                    // answered.
                    timer.Dispose();
                    // Keeps pumping messages until the report has reloaded after the ban.
                    UiSteps.PumpUntil(() => reloaded.Task.IsCompleted);
                });

                object ban = Ban(online, Row(online, "jdoe"));
                Assert.NotNull(ban);
                Assert.Equal(30, ban.GetType().GetProperty("Minutes").GetValue(ban));
                // The reloaded row must show the ban with the minutes chosen and the type asserted
                // here.
                Assert.Equal(new BLBaseGUID(0L, 2L), ban.GetType().GetProperty("Type").GetValue(ban));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Banned_players_nickname_cell_begins_with_the_ban_marker()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                ReportContext online = await Open(new ControllersManager(), admin);
                // For a banned player the display value is the BanRed marker, two spaces, and then
                // the nickname.
                Assert.Equal(AttributesFormatter<object>.BanRed + "  Kim", online.Columns.Single(column => column.Name == "Nickname").GetDisplayValue(Row(online, "kim")));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Ban_unban_and_captcha_are_offered_by_the_kind_of_session_and_the_players_active_ban()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext online = await Open(manager, admin);
                // Selects only that login's row and returns the captions of the actions enabled
                // for it, in the action tree's order; Assert.Equal on arrays also checks that
                // order.
                string[] Offered(string login)
                {
                    online.Select(new[] { Row(online, login) });
                    return online.Descriptor.ActionTree.OfType<IAction>()
                        .Where(action => online.GetActionState(action) == ActionState.Enabled).Select(action => action.GetCaption()).ToArray();
                }

                // At a poker table, with no ban and no captcha asked.
                Assert.Equal(new[] { "Ban player on table", "Ask CAPTCHA on table" }, Offered("jdoe"));
                // In a poker tournament, banned there.
                Assert.Equal(new[] { "Unban player in tournament", "Ask CAPTCHA in tournament" }, Offered("kim"));
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
