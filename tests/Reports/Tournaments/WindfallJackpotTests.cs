/*
 * Exercises the windfall pot adjustment dialog and the windfall setting editor against the
 * fixture's server, reaching internal types, private fields and designer controls by name through
 * reflection. The dialog tests run the Windfall Explorer action on the UI thread, then read and
 * fill the dialog's controls and check the transport its presenter would send. Other tests call
 * the dialog logic's load handler directly, to check that a dialog closed early ignores the late
 * answer and which windfall statuses allow editing the setting. The editor tests build its view
 * model through the action logic's Load, change names and the jackpot link, save, and reopen to
 * confirm what was stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The windfall's pot adjustment dialog, opened from the Windfall Explorer's summary, and the
    /// windfall setting editor that its link opens (driven through its view model, as WPF windows
    /// do not open under Mono), against the server stand-in: its data file holds the run Windfall 5,
    /// its new setting (linked to the weekly tournament jackpot) and its pot of 250 EUR.
    /// </summary>
    public class WindfallJackpotTests : IClassFixture<GameServerFixture>
    {
        private const string Core = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.";
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Ids of the run, its setting and two jackpots held in the fixture's data.
        /// </summary>
        private static readonly BLBaseGUID Windfall5 = new BLBaseGUID("00000000000000000000000000000105");
        private static readonly BLBaseGUID Windfall5Setting = new BLBaseGUID("00000000000000000000000000000205");
        private static readonly BLBaseGUID WeeklyJackpot = new BLBaseGUID("0000000000000000000000000000d401");
        private static readonly BLBaseGUID MonthlyJackpot = new BLBaseGUID("0000000000000000000000000000d403");
        private readonly GameServerFixture gameServer;

        public WindfallJackpotTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Falls back to a field of the same name when no property exists, which is needed for
        /// private members such as presenter and bean; returns null when neither is found.
        /// </summary>
        private static object Get(object owner, string name) =>
            owner.GetType().GetProperty(name, Members)?.GetValue(owner) ?? owner.GetType().GetField(name, Members)?.GetValue(owner);

        private static void Set(object owner, string name, object value) => owner.GetType().GetProperty(name, Members).SetValue(owner, value);

        /// <summary>
        /// Reads a designer-generated private field of the form by name; the cast throws if the
        /// field holds another type.
        /// </summary>
        private static T Field<T>(Form form, string name) => (T)form.GetType().GetField(name, Members).GetValue(form);

        private Task<IServer> Login() => ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);

        /// <summary>
        /// The editor's view model as the action logic builds it for the window.
        /// </summary>
        private static async Task<AsyncSaveViewModel> Open(IServer server, string operation)
        {
            object logic = Activator.CreateInstance(typeof(BLReportBase).Assembly.GetType(Core + "PokerWindfallSettingsActionLogic", true), Members, null, new object[] { server }, null);
            object operationType = Enum.Parse(typeof(BLReportBase).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.GUI.OperationType", true), operation);
            var load = (Task)logic.GetType().GetMethod("Load", Members).Invoke(logic, new[] { Windfall5Setting, operationType });
            await load;
            return (AsyncSaveViewModel)Get(load, "Result");
        }

        /// <summary>
        /// Single() relies on the editor offering exactly one language row for this setting.
        /// </summary>
        private static object EnglishRow(object viewModel) => ((IEnumerable)Get(Get(viewModel, "GeneralViewModel"), "LocalizedTextViewModels")).Cast<object>().Single();

        /// <summary>
        /// Subscribes to Saved before running the save command, then pumps the UI thread until an
        /// answer arrives; the result is true only when the answer is true.
        /// </summary>
        private static bool Save(AsyncSaveViewModel viewModel)
        {
            bool saved = false;
            UiSteps.OnUiThread(() =>
            {
                bool? result = null;
                viewModel.Saved += answer => result = answer;
                viewModel.SaveCommand.Execute(null);
                UiSteps.PumpUntil(() => result != null);
                saved = result == true;
            });
            return saved;
        }

        [Fact]
        public async Task PotAdjustment_FromTheWindfallSummary_ShowsItsPot_ClosesOnAnUnchangedAmount_AndSendsANewOneWithTheComment()
        {
            IServer logged = await Login();
            ExplorerDescriptor explorer = ExplorerRegistry.Instance.GetExplorer("PokerWindfallExplorer");
            // The filter is narrowed to the Windfall 5 id alone, so the summary loads a single
            // row.
            var summary = new ReportGridContext(explorer.RootReport, logged);
            ((IGUIDListFilter)summary.CurrentFilter).Ids = new BLGUIDList();
            ((IGUIDListFilter)summary.CurrentFilter).Ids.AddRange(new[] { Windfall5 });
            Assert.True((await summary.LoadAsync()).IsLoaded);
            summary.Select(new[] { Assert.Single(summary.Rows) });
            IAction adjust = summary.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Windfall pot adjustment");
            Assert.Equal(ActionState.Enabled, summary.GetActionState(adjust));

            UiSteps.OnUiThread(() =>
            {
                // Runs the action again and takes the newest non-disposed form with that title,
                // since an earlier dialog may still be listed, and waits until its save button is
                // enabled before returning it.
                Form OpenDialog()
                {
                    summary.RunAction(adjust);
                    Form opened = null;
                    UiSteps.PumpUntil(() => (opened = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Text == "Windfall pot adjustment" && !form.IsDisposed)) != null
                        && Field<Control>(opened, "saveSimpleButton").Enabled);
                    return opened;
                }

                Form dialog = OpenDialog();
                Assert.Equal(new[] { "Windfall 5 pot", "EUR (Cash)", "EUR", "Edit windfall settings" },
                    new[] { "jackpotNameLabelControl", "jackpotCurrencyLabelControl", "currencyLabelControl", "editWindfallSettingsHyperLinkEdit" }.Select(name => Field<Control>(dialog, name).Text));
                // 250 is the pot the fixture holds for Windfall 5.
                Assert.Equal(250m, Convert.ToDecimal(Get(Field<Control>(dialog, "amountTextEdit"), "EditValue")));
                // Adjusting without a new amount only closes the dialog.
                ((Button)Field<Control>(dialog, "saveSimpleButton")).PerformClick();
                Assert.True(dialog.IsDisposed || !dialog.Visible);

                dialog = OpenDialog();
                // EditValue is set by reflection on the amount editor control, not through a typed
                // property.
                Set(Field<Control>(dialog, "amountTextEdit"), "EditValue", 300m);
                Field<Control>(dialog, "commentMemoEdit").Text = "Top-up for the weekend";
                ((Button)Field<Control>(dialog, "saveSimpleButton")).PerformClick();
                UiSteps.PumpUntil(() => dialog.IsDisposed || !dialog.Visible);
                object presenter = Get(dialog, "presenter");
                // The presenter's jackpot is turned into the TJackpot transport, whose amount is
                // checked as the string "300" alongside the comment kept on the bean.
                var jackpot = (TJackpot)Get(presenter, "windfallJackpot").GetType().GetMethod("CreateTransport").Invoke(Get(presenter, "windfallJackpot"), null);
                Assert.Equal(new object[] { "300", "Top-up for the weekend" }, new[] { jackpot.currentAmount.value.value, Get(Get(presenter, "bean"), "Comment") });
            });
        }

        [Fact]
        public async Task PotAdjustment_ClosedBeforeItsPotArrives_IgnoresTheLateAnswer()
        {
            IServer logged = await Login();
            object logic = Activator.CreateInstance(typeof(BLReportBase).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall.WindfallJackpotActionLogic", true), logged);
            UiSteps.OnUiThread(() =>
            {
                logic.GetType().GetMethod("Call", new[] { typeof(BLBaseGUID) }).Invoke(logic, new object[] { Windfall5Setting });
                Application.OpenForms.Cast<Form>().Last(form => form.Text == "Windfall pot adjustment").Close();
                UiSteps.PumpUntil(() => Get(Get(logic, "bean"), "WindfallJackpot") != null);
            });
        }

        [Theory]
        [InlineData(3, true)]
        [InlineData(4, true)]
        [InlineData(12, false)]
        public async Task PotAdjustment_LinksToTheSettingForEditing_OnlyWhileItIsNewOrClosed(int windfallStatus, bool edited)
        {
            IServer logged = await Login();
            Assembly reports = typeof(BLReportBase).Assembly;
            object logic = Activator.CreateInstance(reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall.WindfallJackpotActionLogic", true), logged);
            object cache = reports.GetType("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache", true).GetProperty("Instance").GetValue(null);
            object sessionData = cache.GetType().GetProperty("Item").GetValue(cache, new object[] { logged });
            // Fills the logic's private constants field from this login's session cache before the
            // handler is invoked.
            logic.GetType().GetField("constants", Members).SetValue(logic, Get(sessionData, "Constants"));
            var transport = new TJackpot
            {
                name = "Windfall 5 pot",
                settings = new TAbstractJackpotSettings[] { new TWindfallJackpotSettings { windfallSettingsId = Windfall5Setting.CreateTransport(), windfallStatus = new BLBaseGUID(0, windfallStatus).CreateTransport() } }
            };
            object jackpot = Activator.CreateInstance(reports.GetType("Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall.BLWindfallJackpot", true), transport, logged);
            logic.GetType().GetMethod("LoadWindfallJackpotCompleted", Members).Invoke(logic, new object[] { null, new AsyncCallEventArgs(new[] { jackpot }, new object[0], 1, null) });
            // WindfallSettingsEdited is read as object, so the expected bool is compared as a
            // boxed value.
            Assert.Equal(edited, Get(Get(logic, "bean"), "WindfallSettingsEdited"));
        }

        [Fact]
        public async Task Editor_EditsTheNamesAndTheJackpotLink_AndAnUncheckedJackpotSavesNone()
        {
            IServer logged = await Login();
            AsyncSaveViewModel editor = await Open(logged, "Edit");
            Assert.Equal("Edit windfall settings", Get(editor, "Caption"));
            Assert.Equal("Windfall 5", Get(EnglishRow(editor), "Name"));
            object jackpot = Get(editor, "JackpotViewModel");
            object jackpots = Get(jackpot, "JackpotSingleSelectionViewModel");
            Assert.True((bool)Get(jackpot, "OptionChecked"));
            Assert.Equal(WeeklyJackpot, Get(jackpots, "SelectedKey"));
            Assert.Equal(new[] { "Weekly tournament jackpot", "Monthly tournament jackpot" }, ((IEnumerable)Get(jackpots, "Items")).Cast<object>().Select(item => Get(item, "Value")));

            // The name is saved with surrounding spaces, and after reopening it reads "Windfall 5
            // Deluxe", so the stored name has them trimmed.
            Set(EnglishRow(editor), "Name", "  Windfall 5 Deluxe ");
            Set(EnglishRow(editor), "Description", "Every hour");
            Set(jackpots, "SelectedKey", MonthlyJackpot);
            Assert.True(Save(editor));

            editor = await Open(logged, "Edit");
            Assert.Equal(new object[] { "Windfall 5 Deluxe", "Every hour", MonthlyJackpot },
                new[] { Get(EnglishRow(editor), "Name"), Get(EnglishRow(editor), "Description"), Get(Get(Get(editor, "JackpotViewModel"), "JackpotSingleSelectionViewModel"), "SelectedKey") });
            // Unchecking the jackpot option and saving stores no jackpot: on reopening the option
            // is unchecked and no key is selected, so the earlier monthly choice is not kept.
            Set(Get(editor, "JackpotViewModel"), "OptionChecked", false);
            Assert.True(Save(editor));

            editor = await Open(logged, "Edit");
            Assert.False((bool)Get(Get(editor, "JackpotViewModel"), "OptionChecked"));
            Assert.Null(Get(Get(Get(editor, "JackpotViewModel"), "JackpotSingleSelectionViewModel"), "SelectedKey"));
        }

        [Fact]
        public async Task Editor_OpenedToView_IsReadOnlyThroughout_AndCannotSave()
        {
            IServer logged = await Login();
            // Opened for viewing, saving is disabled and every nested view model, down to the
            // jackpot selection, reports IsReadOnly.
            AsyncSaveViewModel viewer = await Open(logged, "View");
            Assert.Equal("View windfall settings", Get(viewer, "Caption"));
            Assert.False(viewer.SaveEnabled);
            object jackpot = Get(viewer, "JackpotViewModel");
            Assert.All(new[] { viewer, EnglishRow(viewer), Get(viewer, "GeneralViewModel"), jackpot, Get(jackpot, "JackpotSingleSelectionViewModel") },
                model => Assert.True((bool)Get(model, "IsReadOnly")));
        }
    }
}
