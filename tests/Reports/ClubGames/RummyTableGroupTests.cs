/*
 * Exercises the rummy table groups report, its edit, enable and disable actions, and the create
 * window reached from the server tree. OpenReport logs in and sends one group per given name
 * through SET_RUMMY_TABLE_GROUP. It then returns an unloaded grid context, so each test works on
 * groups it made itself besides those in the data file. Row finds rows by name, Control reads form
 * controls through the form's public properties, and changes applied in the background are awaited
 * by reloading until the expected status shows or five seconds pass.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The rummy table groups report and its actions, against the server stand-in (its data file
    /// offers the game "Rummy", 2 to 6 seats, played from the EUR cash wallet).
    /// </summary>
    public class RummyTableGroupTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Language of the group names sent by OpenReport, written as the 32-digit hex string a
        /// TGuid holds.
        /// </summary>
        private static readonly TGuid DefaultLanguage = new TGuid { value = "00000000000000000000000000000001" };
        /// <summary>
        /// Shared through IClassFixture; only its Url is read, to log in.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public RummyTableGroupTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Converts a decimal into the transport money value with TLConverterBase.PrepareDecimal.
        /// </summary>
        private static TMoney Amount(decimal value) => new TMoney { value = TLConverterBase.PrepareDecimal(value) };

        /// <summary>
        /// Every name becomes a group with the same settings: 2 seats, score limit 101, stake 1 and
        /// fee 0.1, buy-in 5 to 50, and times in milliseconds, which the report shows in seconds
        /// (30000 as 30). The calls are awaited one after another.
        /// </summary>
        private async Task<ReportGridContext> OpenReport(params string[] disabledGroups)
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            foreach (string name in disabledGroups)
                await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_RUMMY_TABLE_GROUP, server, new object[]
                {
                    new TRummyTableGroup
                    {
                        gameName = "Rummy", names = new[] { new TLocalizedString { language = DefaultLanguage, value = name } },
                        seats = 2, scoreLimit = 101, stake = Amount(1m), fee = Amount(0.1m), minBuyIn = Amount(5m), maxBuyIn = Amount(50m),
                        actionTimeout = 30000, initialTimeBank = 60000, additionalTimeBank = 10000
                    }
                }, null);
            return new ReportGridContext(new RummyTableGroupDescriptor(), server);
        }

        /// <summary>
        /// Single requires group names to be unique among the rows, which is why each test makes a
        /// group with its own name.
        /// </summary>
        private static BLBase Row(ReportContext report, string name) =>
            report.Rows.Single(row => (string)Cell(report, row, "Name") == name);

        [Fact]
        public async Task Report_loads_the_groups_with_the_filter_the_user_set()
        {
            ReportGridContext report = await OpenReport("Oak");
            // Sets the filter fields by name, as the panel would. GetTransportFilter then shows
            // what a load would send.
            BLReportBaseFilterAccess filter = new BLReportBaseFilterAccess(report.CurrentFilter);
            filter.Set("TableName", "Oak");
            filter.Get<BooleanSelector>("Activity").Selected = false;
            var sent = (TRummyTableGroupFilter)report.GetTransportFilter();
            Assert.Equal("Oak", sent.name);
            Assert.False(sent.activity);
            // The game names sent follow the currency selection: with EUR selected the game Rummy
            // is sent, and with nothing selected the list is empty.
            Assert.Equal(new[] { "Rummy" }, sent.gameNames);
            var currencies = filter.Get<Com.Torsatra.ServiceManager.BaseUI.IGroupedMultiSelector>("MoneyType");
            currencies.SelectedItems = new object[0];
            Assert.Empty(((TRummyTableGroupFilter)report.GetTransportFilter()).gameNames);
            // EUR is selected again before loading; otherwise the load would ask for no games.
            currencies.SelectedItems = currencies.Dictionary["EUR"];

            Assert.True((await report.LoadAsync()).IsLoaded);
            BLBase oak = Row(report, "Oak");
            Assert.Equal("Rummy", Cell(report, oak, "GameType"));
            Assert.Equal("EUR", Cell(report, oak, "MoneyType"));
            Assert.Equal("Disabled", Cell(report, oak, "Status"));
            // The timeout sent as 30000 is shown as 30. The StakeFee pair holds the stake as From
            // and the fee as To.
            Assert.Equal(30L, Cell(report, oak, "ActionTimeout"));
            Assert.Equal(new decimal?[] { 1m, 0.1m }, new[] { ((BLDecimalPair)Cell(report, oak, "StakeFee")).From, ((BLDecimalPair)Cell(report, oak, "StakeFee")).To });
        }

        [Fact]
        public async Task Edit_window_refuses_a_wrong_group_then_sends_the_corrected_one_and_the_report_shows_it()
        {
            ReportGridContext report = await OpenReport("Elm");
            await report.LoadAsync();
            BLBase elm = Row(report, "Elm");
            report.Select(new[] { elm });
            // The first action in the tree edits the selected group.
            var edit = (IAction)report.Descriptor.ActionTree[0];
            Assert.Equal(ActionState.Enabled, report.GetActionState(edit));
            // Filled on the UI thread with the text of every message box, each answered OK.
            List<string> messages = null;
            UiSteps.OnUiThread(() =>
            {
                messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                report.RunAction(edit);
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.GetType().Name == "RummyTableGroupForm");
                // Nine seats is outside the game's range and the stake is empty, so the save is
                // refused. The window stays open, and a message names the game and its range of 2
                // to 6 seats, as checked after this block.
                Control<NumericUpDown>(window, "Seats").Value = 9;
                Control<TextBox>(window, "Stake").Text = "";
                Control<Button>(window, "SaveButton").PerformClick();
                Assert.False(window.IsDisposed);
                Control<NumericUpDown>(window, "Seats").Value = 4;
                Control<TextBox>(window, "Stake").Text = "2";
                // With valid values and a new name the save closes the window; PumpUntil keeps the
                // message loop running until the form is disposed.
                Control<TextBox>(window, "TableGroupName").Text = "Ash";
                Control<Button>(window, "SaveButton").PerformClick();
                UiSteps.PumpUntil(() => window.IsDisposed);
            });
            Assert.Contains(messages, text => text.Contains("2") && text.Contains("6") && text.Contains("Rummy"));

            // The edited group keeps its id and now carries the new name, so the old name is gone
            // from the rows.
            await report.LoadAsync();
            BLBase ash = Row(report, "Ash");
            Assert.Equal(4, Cell(report, ash, "Seats"));
            Assert.Equal(2m, ((BLDecimalPair)Cell(report, ash, "StakeFee")).From);
            Assert.Equal<BLBaseGUID>(elm.Guid, ash.Guid);
            Assert.DoesNotContain(report.Rows, row => (string)Cell(report, row, "Name") == "Elm");
        }

        [Fact]
        public async Task Enable_asks_then_enables_the_selected_group_and_is_off_for_an_enabled_one()
        {
            ReportGridContext report = await OpenReport("Fir");
            await report.LoadAsync();
            report.Select(new[] { Row(report, "Fir") });
            // Enable and Disable are the third and fourth actions in the tree. For a disabled
            // group only Enable is on.
            var enable = (IAction)report.Descriptor.ActionTree[2];
            var disable = (IAction)report.Descriptor.ActionTree[3];
            Assert.Equal(ActionState.Disabled, report.GetActionState(disable));
            UiSteps.OnUiThread(() =>
            {
                // The confirmation is answered Yes, and pumping stops once it has been asked.
                List<string> questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                report.RunAction(enable);
                UiSteps.PumpUntil(() => questions.Count == 1);
            });
            // The status goes to the server in the background; the report shows it once there.
            Stopwatch watch = Stopwatch.StartNew();
            do
                await report.LoadAsync();
            while ((string)Cell(report, Row(report, "Fir"), "Status") != "Enabled" && watch.ElapsedMilliseconds < 5000);
            // After the reloads the row is looked up and selected again, and the two actions swap
            // states.
            BLBase fir = Row(report, "Fir");
            Assert.Equal("Enabled", Cell(report, fir, "Status"));
            report.Select(new[] { fir });
            Assert.Equal(ActionState.Disabled, report.GetActionState(enable));
            Assert.Equal(ActionState.Enabled, report.GetActionState(disable));
        }

        [Fact]
        public async Task Groups_open_from_the_tree_and_only_the_disabled_one_can_be_enabled()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Opened by its tree path. The data file holds the enabled and the disabled group
            // checked here, and Logout ends the session this test opened.
            ReportContext report = await ReportSteps.OpenServerExplorerReport(new ControllersManager(), server, "Rummy games", "Settings", "Rummy table groups");
            Assert.Equal("Enabled", Cell(report, Row(report, "Birch"), "Status"));
            report.Select(new[] { Row(report, "Cedar") });
            Assert.Equal(ActionState.Enabled, report.GetActionState(ReportSteps.Action(report, "Enable table group")));
            Assert.Equal(ActionState.Disabled, report.GetActionState(ReportSteps.Action(report, "Disable table group")));
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Group_created_from_the_server_tree_is_listed_disabled()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            // The create action sits in the explorer's own action tree and is called with the
            // explorer as its argument, on the UI thread.
            ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), server, null);
            IAction create = explorer.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Create rummy table group");
            UiSteps.OnUiThread(() =>
            {
                create.Call(new ActionArgs(explorer));
                // The window is found by its title. The first game in the list is chosen and the
                // fields the save needs are filled in.
                Form window = Application.OpenForms.Cast<Form>().Single(form => form.Text == "Create rummy table group");
                Control<ComboBox>(window, "Game").SelectedIndex = 0;
                Control<TextBox>(window, "TableGroupName").Text = "Pine";
                Control<TextBox>(window, "Stake").Text = "1";
                Control<TextBox>(window, "MinBuyIn").Text = "5";
                Control<TextBox>(window, "MaxBuyIn").Text = "50";
                Control<Button>(window, "SaveButton").PerformClick();
                UiSteps.PumpUntil(() => window.IsDisposed);
            });
            // The new group is listed as disabled, which is the status a created group starts
            // with.
            ReportContext report = await ReportSteps.OpenServerExplorerReport(manager, server, "Rummy games", "Settings", "Rummy table groups");
            Assert.Equal("Disabled", Cell(report, Row(report, "Pine"), "Status"));
            await ServerManager.Instance.Logout(server);
        }

        /// <summary>
        /// Reads a control through a public property of the form named after it; the cast throws if
        /// the property holds another control type.
        /// </summary>
        private static T Control<T>(Form window, string name) => (T)window.GetType().GetProperty(name).GetValue(window);

        /// <summary>
        /// The filter's fields by name, as the filter panel sets them.
        /// </summary>
        private class BLReportBaseFilterAccess
        {
            /// <summary>
            /// Filter whose type is known only at run time.
            /// </summary>
            private readonly object filter;

            public BLReportBaseFilterAccess(object filter)
            {
                this.filter = filter;
            }

            /// <summary>
            /// Writes a public property by name; the value must fit the property's type.
            /// </summary>
            public void Set(string property, object value) => filter.GetType().GetProperty(property).SetValue(filter, value);

            /// <summary>
            /// Casts to the requested type, so the caller must know the property's type, such as
            /// BooleanSelector for Activity.
            /// </summary>
            public T Get<T>(string property) => (T)filter.GetType().GetProperty(property).GetValue(filter);
        }
    }
}
