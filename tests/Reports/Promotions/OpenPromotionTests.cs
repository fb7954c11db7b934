/*
 * Exercises the "Open promotion" action of a player's bonus history, which opens a different
 * window depending on the kind of bonus on the row. It also covers the Server Explorer's levels
 * report, whose action opens the same levels window. OpenBonusHistory opens the Player Explorer
 * for a fixed player and loads its Bonus history report. Open then selects a row by Comment, runs
 * the action and waits for the window that a caller-given test accepts. Window work happens inside
 * UiSteps.OnUiThread, and what a window saved is read back from the server through a service call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Promotions
{
    /// <summary>
    /// The Player Explorer's bonus history and its "Open promotion" action, against the server
    /// stand-in, whose data file gives the player jdoe a manual bonus, a level benefit (of the level
    /// Gold) and a contest prize (of the contest setting "Weekly race").
    /// </summary>
    public class OpenPromotionTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// The fixture is created once per class and shared, so both tests work against the same
        /// server data.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public OpenPromotionTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Internal so other test classes in the assembly can reuse it. The node is found by its
        /// title, and the report is loaded before returning; the test fails here if loading did not
        /// succeed.
        /// </summary>
        internal static async Task<ReportContext> OpenBonusHistory(ControllersManager manager, IServer admin)
        {
            ExplorerContext explorer = await manager.OpenExplorer(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), admin, new BLGUID(new BLBaseGUID(0L, 77L), admin));
            ReportContext history = await manager.OpenReport(explorer.Tree.Single(node => node.Title == "Bonus history").Report, explorer);
            Assert.True((await history.LoadAsync()).IsLoaded);
            return history;
        }

        // Selects the row of the comment given and runs "Open promotion" on it; gives the window
        // it opened.
        internal static Form Open(ReportContext history, string comment, Func<Form, bool> window)
        {
            // Single needs exactly one row with that comment. Comment is read by reflection
            // because the row's concrete type is not referenced here.
            BLBase row = history.Rows.Single(candidate => (string)candidate.GetType().GetProperty("Comment").GetValue(candidate) == comment);
            // The action is found by caption in the descriptor's action tree, so reports with
            // several actions work too.
            IAction open = history.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Open promotion");
            history.Select(new[] { row });
            // The action must be enabled for the selected row before it runs.
            Assert.Equal(ActionState.Enabled, history.GetActionState(open));
            history.RunAction(open);
            Form form = null;
            // The predicate decides which open form counts and the first match is returned, so
            // callers test a caption or content unique to the window they expect.
            UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(window)) != null);
            return form;
        }

        /// <summary>
        /// Searches all nested controls; Single throws when the name is missing or repeated.
        /// </summary>
        private static Control Field(Form form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// Items are compared as their ToString texts, the strings the list displays.
        /// </summary>
        private static string[] Items(Form form, string name) => ((ListBox)Field(form, name)).Items.Cast<object>().Select(item => item.ToString()).ToArray();

        [Fact]
        public async Task Open_promotion_shows_a_manual_bonus_and_edits_a_level_benefit_and_a_contest_setting()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext history = await OpenBonusHistory(manager, admin);
                UiSteps.OnUiThread(() =>
                {
                    // A manual bonus shows the settings copied onto its row.
                    Form manual = Open(history, "manual", form => form.Text == "Manual bonus");
                    // The manual bonus window lists the settings stored on the history row,
                    // including the level upgrade to Gold.
                    Assert.Equal(new[] { "Flat amount", "Upgrade cp level: Gold" }, Items(manual, "Bonuses"));
                    manual.Close();

                    // A level benefit opens the levels with the row's level chosen; a benefit added
                    // to it is saved with all the levels.
                    Form levels = Open(history, "level", form => form.Text == "Manage levels");
                    // The levels window fills asynchronously, so the wait lasts until a level is
                    // selected and its bonuses are listed.
                    UiSteps.PumpUntil(() => ((ListBox)Field(levels, "Levels")).SelectedItem != null && Items(levels, "Bonuses").Length > 0);
                    Assert.Equal(new[] { "Gold", "Silver" }, Items(levels, "Levels"));
                    Assert.Equal("Gold", ((ListBox)Field(levels, "Levels")).SelectedItem.ToString());
                    Assert.Equal(new[] { "Flat amount" }, Items(levels, "Bonuses"));
                    ((Button)Field(levels, "Details")).PerformClick();
                    Form payouts = null;
                    // Details opens a window for the selected level, titled after it.
                    UiSteps.PumpUntil(() => (payouts = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "Gold: payout details")) != null);
                    // The payout count for Gold is shown as text.
                    Assert.Equal("Payouts: 1", Field(payouts, "Payouts").Text);
                    payouts.Close();
                    var type = (ComboBox)Field(levels, "BonusType");
                    // Chooses a bonus type by GUID; Add then attaches it to the selected level,
                    // Gold.
                    type.SelectedValue = new BLBaseGUID(0L, 5L);
                    ((Button)Field(levels, "Add")).PerformClick();
                    Assert.Equal(new[] { "Flat amount", "Offline prize" }, Items(levels, "Bonuses"));
                    // Silver keeps its own (none).
                    ((ListBox)Field(levels, "Levels")).SelectedIndex = 1;
                    // Silver's list is empty, so the added bonus belongs to Gold only.
                    Assert.Empty(Items(levels, "Bonuses"));
                    // The Gold item is kept before saving so its benefits can be inspected after
                    // the window closes.
                    object gold = ((ListBox)Field(levels, "Levels")).Items[0];
                    ((Button)Field(levels, "Save")).PerformClick();
                    UiSteps.PumpUntil(() => levels.IsDisposed || !levels.Visible);
                    Assert.Equal(DialogResult.OK, levels.DialogResult);
                    object benefits = gold.GetType().GetProperty("Benefits").GetValue(gold);
                    // Gold's benefits now hold two settings, the original flat amount and the one
                    // added.
                    Assert.Equal(2, ((System.Collections.ICollection)benefits.GetType().GetProperty("BonusesSettings").GetValue(benefits)).Count);

                    // A contest prize opens its contest setting, saved as changed.
                    Form contest = Open(history, "contest", form => form.Controls.OfType<PropertyGrid>().Any());
                    object setting = contest.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                    // The setting's names map holds one entry, the contest's name.
                    Assert.Equal("Weekly race", ((IDictionary<BLBaseGUID, string>)setting.GetType().GetProperty("Names").GetValue(setting)).Values.Single());
                    setting.GetType().GetProperty("Priority").SetValue(setting, 5);
                    // DialogResult is set to OK before Close, so the window ends as accepted and
                    // the changed priority is saved.
                    contest.DialogResult = DialogResult.OK;
                    contest.Close();
                    Stopwatch watch = Stopwatch.StartNew();
                    // Pumps 300 ms more so the save queued after the window closes can run before
                    // the server is queried.
                    UiSteps.PumpUntil(() => watch.ElapsedMilliseconds > 300);
                });

                // Reads the contest settings back with an empty filter; Single expects exactly
                // one.
                var saved = (await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_CONTEST_SETTINGS, admin, new object[] { new TContestSettingsFilter() }, null))
                    .Objects.OfType<TContestSettingsWizard>().Single();
                // The priority set through the grid reached the server.
                Assert.Equal(5, saved.priority);
                Assert.Equal("Weekly race", saved.names.Single().value);
                // A contest other than a lottery is sent with one period.
                Assert.Equal(1, Assert.IsType<TWeeklySchedule>(saved.schedule).periodsCount);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Open_promotion_is_disabled_for_a_type_with_no_screen_and_tells_of_a_removed_promotion()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                ReportContext history = await OpenBonusHistory(manager, admin);
                // This report's action tree holds a single action, so it is taken without checking
                // the caption.
                IAction open = history.Descriptor.ActionTree.OfType<IAction>().Single();
                history.Select(new[] { history.Rows.Single(row => (string)row.GetType().GetProperty("Comment").GetValue(row) == "for referrer") });
                // For the "for referrer" row the action is disabled, matching a bonus type that
                // has no window.
                Assert.Equal(ActionState.Disabled, history.GetActionState(open));

                // A single deposit promotion's row with no promotion id opens nothing.
                List<string> messages = null;
                UiSteps.OnUiThread(() =>
                {
                    // Message boxes are answered OK, and their texts are gathered into messages.
                    messages = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                    history.Select(new[] { history.Rows.Single(row => (string)row.GetType().GetProperty("Comment").GetValue(row) == "removed") });
                    history.RunAction(open);
                    // The wait ends once any message box has appeared.
                    UiSteps.PumpUntil(() => messages.Count > 0);
                });
                // Exactly one message is shown, and it is this text.
                Assert.Equal(new[] { "Promotion is not available" }, messages);
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }

        [Fact]
        public async Task Server_explorer_levels_report_lists_the_levels_and_manages_the_one_chosen()
        {
            IServer admin = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var manager = new ControllersManager();
            try
            {
                // The Server Explorer takes no context object.
                ExplorerContext explorer = await manager.OpenExplorer(new ServerExplorerDescriptor(), admin, null);
                // Walks Players / Settings / Levels by node titles; each Single throws if a title
                // is missing or repeated.
                ExplorerTreeNode node = explorer.Tree.Single(n => n.Title == "Players").Children.Single(n => n.Title == "Settings").Children.Single(n => n.Title == "Levels");
                ReportContext levels = await manager.OpenReport(node.Report, explorer);
                Assert.True((await levels.LoadAsync()).IsLoaded);
                // Names are read in report order.
                Assert.Equal(new[] { "Gold", "Silver" }, levels.Rows.Select(row => (string)row.GetType().GetProperty("Name").GetValue(row)));
                IAction manage = levels.Descriptor.ActionTree.OfType<IAction>().Single();
                // Selects the second row, Silver.
                levels.Select(new[] { levels.Rows[1] });
                Assert.Equal(ActionState.Enabled, levels.GetActionState(manage));
                UiSteps.OnUiThread(() =>
                {
                    levels.RunAction(manage);
                    Form form = null;
                    UiSteps.PumpUntil(() => (form = Application.OpenForms.Cast<Form>().FirstOrDefault(window => window.Text == "Manage levels")) != null);
                    UiSteps.PumpUntil(() => ((ListBox)Field(form, "Levels")).SelectedItem != null);
                    // The window opens with the level selected in the report already chosen.
                    Assert.Equal("Silver", ((ListBox)Field(form, "Levels")).SelectedItem.ToString());
                    // Silver has no bonuses.
                    Assert.Empty(Items(form, "Bonuses"));
                    ((Button)Field(form, "Cancel")).PerformClick();
                    form.Close();
                });
            }
            finally
            {
                await ServerManager.Instance.Logout(admin);
            }
        }
    }
}
