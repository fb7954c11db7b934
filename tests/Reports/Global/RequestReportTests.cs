/*
 * Tests the Server Explorer's Request report wizard and the filters of individual report types.
 * Two tests fill in the real Request report form on the UI thread, press Request, then read the
 * requested reports back from the server to check the type and filter that arrived. The other two
 * get a filter through Filter, which creates the wizard and takes a filter by report type. They
 * then drive selectors, editors and CreateTransport directly. Get, Set and Call are reflection
 * shortcuts, since the wizard, form and filter types are not referenced at compile time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.XtraEditors;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Global
{
    /// <summary>
    /// The Server Explorer's Request report action and the filters of the report types against
    /// the server stand-in (its data file offers game balance, lottery tickets, export operations,
    /// monthly revenue, face balance turnover and tournament statistics).
    /// </summary>
    public class RequestReportTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// The reports assembly, used to look up internal types by full name.
        /// </summary>
        private static readonly Assembly Reports = typeof(ServerExplorerDescriptor).Assembly;
        private readonly GameServerFixture gameServer;

        public RequestReportTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// GetProperty and GetMethod return null for unknown names, so a wrong name throws
        /// NullReferenceException here.
        /// </summary>
        private static object Get(object obj, string property) => obj.GetType().GetProperty(property).GetValue(obj);

        private static void Set(object obj, string property, object value) => obj.GetType().GetProperty(property).SetValue(obj, value);

        /// <summary>
        /// Invoke wraps anything the method throws in a TargetInvocationException, and GetMethod
        /// throws AmbiguousMatchException if the name is overloaded.
        /// </summary>
        private static object Call(object obj, string method, params object[] args) => obj.GetType().GetMethod(method).Invoke(obj, args);

        /// <summary>
        /// The filter of that report type in a new request wizard, as the request form gets it.
        /// </summary>
        private static object Filter(IServer server, long reportType)
        {
            // The wizard is built from its constructor that takes the server.
            object wizard = Activator.CreateInstance(Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport.BLRequestedReportWizard"), server);
            // The filters are keyed by the report type's GUID, with the given number as its low
            // part.
            return ((IDictionary)Get(wizard, "FiltersDictionary"))[new BLBaseGUID(0L, reportType)];
        }

        [Fact]
        public async Task Request_report_offers_the_types_with_a_filter_and_sends_the_type_chosen_with_its_filter()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                IAction request = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Request report");
                UiSteps.OnUiThread(() =>
                {
                    request.Call(new ActionArgs(explorer));
                    // The form is found by title as soon as Call returns, so the dialog must not
                    // block the call.
                    Form form = Application.OpenForms.Cast<Form>().Single(window => window.Text == "Request report");
                    ComboBox types = form.Controls.OfType<ComboBox>().Single();
                    // Lottery tickets are requested from their contest only.
                    Assert.Equal(new[] { "Export operations", "Face balance turnover per money type", "Game balance for coins", "Monthly revenue from players", "Tournament statistics" },
                        types.Items.Cast<KeyValuePair<BLBaseGUID, string>>().Select(type => type.Value));
                    // Choosing type 5 through the form's property must make the form's
                    // SelectedFilter the very object shown in its PropertyGrid.
                    Set(form, "SelectedReportType", new BLBaseGUID(0L, 5L));
                    object filter = Get(form, "SelectedFilter");
                    Assert.Same(filter, form.Controls.OfType<PropertyGrid>().Single().SelectedObject);
                    // A day is set on the Days part of the ReportBy selector.
                    Set(Get(Get(filter, "ReportBy"), "Days"), "Date", new DateTime(2026, 11, 20));
                    // The Request button is looked for inside the form's flow panel.
                    form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(button => button.Text == "Request").PerformClick();
                    // Waits for the form to be disposed, so the request is done before the list is
                    // read back.
                    UiSteps.PumpUntil(() => form.IsDisposed);
                });
                AsyncCallEventArgs listed = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_REQUESTED_REPORTS, admin, new object[] { new TRequestedReportsFilter() }, new Type[0]);
                // The request is found by the low part of its report type.
                TRequestedReportWizard sent = listed.Objects.OfType<TRequestedReportWizard>().Single(wizard => wizard.reportType.GetBaseGUID().Low == 5L);
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 5L), sent.reportType.GetBaseGUID());
                var turnover = Assert.IsType<TFaceBalanceTurnoverPerMoneyTypeFilter>(sent.filter);
                // The day set in the form arrives as its month id and year, with period left null.
                Assert.Equal((11L, 2026, null), (turnover.month.GetBaseGUID().Low, turnover.year, turnover.period));
                // The test never sets the wallet type, so this checks the value the filter starts
                // with.
                Assert.Equal<BLBaseGUID>(new BLBaseGUID(0L, 1L), turnover.walletType.GetBaseGUID());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Tournament_statistics_are_requested_for_the_satellite_series_found_by_name()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                IAction request = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Request report");
                UiSteps.OnUiThread(() =>
                {
                    request.Call(new ActionArgs(explorer));
                    Form form = Application.OpenForms.Cast<Form>().Single(window => window.Text == "Request report");
                    // Report type 6 is chosen through the form's property.
                    Set(form, "SelectedReportType", new BLBaseGUID(0L, 6L));
                    // The tournament, tournament settings and satellite series searches, in this order.
                    var series = form.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<PopupContainerEdit>().Last();
                    series.Text = "Winter";
                    // Pressing the editor's first button starts a search for the typed text.
                    series.PerformClick(series.Properties.Buttons[0]);
                    // Waits until EditValue holds a found entry rather than the typed string, and
                    // that entry reads "Winter Series".
                    UiSteps.PumpUntil(() => series.EditValue?.ToString() == "Winter Series" && !(series.EditValue is string));
                    form.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Single(button => button.Text == "Request").PerformClick();
                    UiSteps.PumpUntil(() => form.IsDisposed);
                });
                AsyncCallEventArgs listed = await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_REQUESTED_REPORTS, admin, new object[] { new TRequestedReportsFilter() }, new Type[0]);
                var statistics = Assert.IsType<TTournamentStatisticsFilter>(listed.Objects.OfType<TRequestedReportWizard>().Single(sent => sent.reportType.GetBaseGUID().Low == 6L).filter);
                // Only the series is set; the tournament and settings ids stay null.
                Assert.Null(statistics.tournamentId);
                Assert.Null(statistics.tournamentSettingsId);
                Assert.Equal<BLBaseGUID>(new BLBaseGUID("0000000000000000000000000000d9a1"), statistics.tournamentSeriesId.GetBaseGUID());
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Monthly_revenue_sends_the_kinds_of_games_and_the_games_of_the_remote_systems_chosen_and_its_view_names_them()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                // The filter for report type 4.
                object filter = Filter(admin, 4L);
                object revenueTypes = Get(filter, "GameCategories");
                // The kinds of games the games config names (remote games stand as their systems), then the systems.
                Assert.Equal(new[] { "Casino games", "Poker", "North Casino" }, ((IDictionary)Get(revenueTypes, "Items")).Values.Cast<string>());
                // The enum type is found in the reports assembly and parsed by member name.
                var casino = Enum.Parse(Reports.GetType("Com.Torsatra.ServiceManager.Reports.Common.Games.GameMetaType"), "Casino");
                var northCasino = new BLBaseGUID("0000000000000000000000000000ca01");
                // One kind of games and one remote system are selected together.
                Call(revenueTypes, "SelectItems", new List<object> { casino, northCasino });
                Set(filter, "Date", new DateTime(2026, 3, 15));
                var sent = (TMonthlyRevenueFromPlayersFilter)Call(filter, "CreateTransport");
                // The chosen kind arrives as a single meta-type id.
                Assert.Equal(new[] { 1L }, sent.gameMetaTypes.Select(id => id.GetBaseGUID().Low));
                // The chosen system goes out as its game ids, here a single game.
                Assert.Equal<BLBaseGUID>(new BLBaseGUID("0000000000000000000000000000ca21"), Assert.Single(sent.remoteGameIds).GetBaseGUID());
                // The date set gives month 3 and its year.
                Assert.Equal((3L, 2026), (sent.month.GetBaseGUID().Low, sent.year));

                Type viewType = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.MonthlyRevenueFromPlayers.BLMonthlyRevenueFromPlayersFilterView");
                // Builds a view transport from what was sent, with the given meta type and the
                // same remote game listed twice.
                TMonthlyRevenueFromPlayersFilterView View(long gameMetaType) => new TMonthlyRevenueFromPlayersFilterView
                {
                    gameMetaTypes = new[] { new BLBaseGUID(0L, gameMetaType).CreateTransport() },
                    remoteGameIds = new[] { sent.remoteGameIds[0], sent.remoteGameIds[0] },
                    month = sent.month,
                    year = 2026
                };
                // The view is built from its constructor that takes a transport and the server.
                object view = Activator.CreateInstance(viewType, View(2L), admin);
                var properties = (IReadOnlyList<(string caption, object value)>)Get(view, "Properties");
                // Each system is named once, however many of its games were chosen.
                var (all, names) = ((bool, IReadOnlyList<string>))properties.Single(property => property.caption == "Revenue type").value;
                Assert.False(all);
                Assert.Equal(new[] { "Poker", "North Casino" }, names);
                // A kind of games that the games config does not name is an error.
                var unknown = Assert.Throws<TargetInvocationException>(() => Activator.CreateInstance(viewType, View(3L), admin));
                Assert.IsType<TorsatraException>(unknown.InnerException);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Face_balance_turnover_is_requested_by_the_days_of_a_month_or_by_a_period_never_both()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            try
            {
                object filter = Filter(admin, 5L);
                // Runs on the UI thread because the converter builds a control.
                UiSteps.OnUiThread(() =>
                {
                    // The converter moves a ReportBy selector into its editor control and back.
                    var converter = Activator.CreateInstance(Reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.FaceBalanceTurnoverPerMoneyType.ReportByDaysOrPeriodSelectorGUIConverter"));
                    var period = new BLDateTimeRange(new DateTime(2026, 10, 1), new DateTime(2026, 10, 15));
                    object selector = Get(filter, "ReportBy");
                    // After a period is set on the selector and loaded into the editor, the
                    // control still reports months mode as checked.
                    Set(selector, "ReportPeriod", period);
                    Set(converter, "Value", selector);
                    object control = Get(converter, "Control");
                    Assert.True((bool)Get(control, "MonthsChecked"));

                    // Switching to period mode and writing the editor's value back gives a
                    // transport with a period and no month.
                    Set(control, "MonthsChecked", false);
                    Set(filter, "ReportBy", Get(converter, "Value"));
                    var byPeriod = (TFaceBalanceTurnoverPerMoneyTypeFilter)Call(filter, "CreateTransport");
                    Assert.Null(byPeriod.month);
                    // The period is compared through ToString.
                    Assert.Equal(period.ToString(), new BLDateTimeRange(byPeriod.period).ToString());
                    // The editor reloads the value read back in period mode (no days).
                    Set(converter, "Value", Get(filter, "ReportBy"));

                    // The check is made on the selector first read from the filter, so the
                    // converter's value shares that instance, and months mode clears its period.
                    Set(control, "MonthsChecked", true);
                    Set(filter, "ReportBy", Get(converter, "Value"));
                    Assert.Null(Get(selector, "ReportPeriod"));
                    // In months mode, the transport has a month and no period.
                    var byDays = (TFaceBalanceTurnoverPerMoneyTypeFilter)Call(filter, "CreateTransport");
                    Assert.Null(byDays.period);
                    Assert.NotNull(byDays.month);
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
