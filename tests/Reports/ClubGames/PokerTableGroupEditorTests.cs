/*
 * Drives the table-group editor end to end through reflection. Each test logs in as admin and
 * builds the editor view model through the action logic's non-public CreateViewModel. It then runs
 * one of the editor's Create, Edit, View or Clone methods, sets page properties by name, saves,
 * and reloads the Table groups report to check what the server kept. All tests share one
 * GameServerFixture, and several of them save groups, so rows are found by a name each test owns
 * or by id. The clone test reads the current name from the report instead of assuming it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The poker table-group editor: creating, editing, viewing and cloning a table group or a
    /// boost pool, against the server stand-in (its data file holds the group "Holdem 1/2"). The
    /// editor is a WPF window, which does not run here: its view model is built by
    /// PokerTableGroupActionLogic as for a window, and the Table groups report of the Poker games
    /// folder shows what was saved.
    /// </summary>
    public class PokerTableGroupEditorTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Prefix for the editor's types, which are looked up by full name in the assembly that
        /// holds BLReportBase; the trailing dot lets a bare type name be appended.
        /// </summary>
        private const string TableGroups = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.";
        /// <summary>
        /// Id of the existing group that the edit, view and clone tests open; the edit test expects
        /// it to load with the name Holdem 1/2.
        /// </summary>
        private static readonly BLBaseGUID Holdem = new BLBaseGUID(0L, 0x851);
        /// <summary>
        /// Shared by every test of the class through IClassFixture, so groups saved by one test
        /// stay on the server that the others log in to.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public PokerTableGroupEditorTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// GetProperty without binding flags finds only public properties; a missing or non-public
        /// one yields null, and the call fails with a NullReferenceException rather than an
        /// assertion.
        /// </summary>
        private static object Get(object owner, string name) => owner.GetType().GetProperty(name).GetValue(owner);

        private static void Set(object owner, string name, object value) => owner.GetType().GetProperty(name).SetValue(owner, value);

        /// <summary>
        /// Logs in as the fixture's admin user at the fixture's URL; opening an editor and loading
        /// a report both need the returned server, so every test calls this first.
        /// </summary>
        private Task<IServer> Login() => ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);

        /// <summary>
        /// The editor of one window, opened as the action logic's Create, Edit, View or Clone opens it.
        /// </summary>
        private static async Task<AsyncSaveViewModel> Open(IServer server, string mode, object argument)
        {
            // The true argument makes GetType throw when the name is not found, instead of
            // returning null.
            Type logicType = typeof(BLReportBase).Assembly.GetType(TableGroups + "PokerTableGroupActionLogic", true);
            // NonPublic is included so that a non-public constructor taking the server is also
            // found.
            object logic = Activator.CreateInstance(logicType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { server }, null);
            // CreateViewModel is a non-public instance method; the editor it returns has no mode
            // yet, and the call below picks one.
            var editor = (AsyncSaveViewModel)logicType.GetMethod("CreateViewModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logic, null);
            // mode names the editor method and argument is its only parameter: a bool for Create,
            // where true asks for a boost pool as the boost test shows, and a group id for Edit,
            // View and Clone. The returned Task is awaited so that the pages are loaded before the
            // test reads them.
            await (Task)editor.GetType().GetMethod(mode).Invoke(editor, new[] { argument });
            return editor;
        }

        /// <summary>
        /// The name field is the first entry of the general page's localized-text list; the tests
        /// read and write only that entry.
        /// </summary>
        private static object Name(AsyncSaveViewModel editor) =>
            ((IEnumerable)Get(Get(Get(editor, "GeneralViewModel"), "NamesViewModel"), "LocalizedTextViewModels")).Cast<object>().First();

        private static async Task Save(AsyncSaveViewModel editor)
        {
            // Saving reports its outcome through the Saved event, so the result is bridged into a
            // task; TrySetResult keeps a second raise from throwing.
            var saved = new TaskCompletionSource<bool>();
            // The handler is attached before the command runs, so an event raised inside Execute
            // itself is not missed.
            editor.Saved += result => saved.TrySetResult(result);
            editor.SaveCommand.Execute(null);
            // WhenAny returns whichever task finishes first; if the ten-second delay wins, the
            // save never reported, and the assertion fails instead of the test hanging.
            Assert.Same(saved.Task, await Task.WhenAny(saved.Task, Task.Delay(10000)));
            // Saved carries false for a failed save, so completion alone is not enough.
            Assert.True(saved.Task.Result);
        }

        private static async Task<ReportGridContext> TableGroupsReport(IServer server)
        {
            // A new report context is built each time, so its rows come from the server after the
            // last save rather than from an earlier load.
            var report = new ReportGridContext(new PokerTableGroupsDescriptor(), server);
            Assert.True((await report.LoadAsync()).IsLoaded);
            return report;
        }

        /// <summary>
        /// Single fails on a missing name and also on a duplicate one. This is why the clone test,
        /// which leaves two groups under one name, matches its rows with Where instead.
        /// </summary>
        private static BLBase Row(ReportGridContext report, string name) => report.Rows.Single(row => (string)Cell(report, row, "Name") == name);

        [Fact]
        public async Task Created_group_is_saved_with_what_the_pages_hold_and_listed()
        {
            IServer server = await Login();
            // The create action is looked for in the server explorer's action tree, not in the
            // table-groups report's.
            Assert.Contains(new ServerExplorerDescriptor().ActionTree.OfType<IAction>(), action => action.GetCaption() == "Create poker table group");

            // false opens the plain table-group editor; the boost test passes true.
            AsyncSaveViewModel editor = await Open(server, "Create", false);
            Assert.Equal("Create poker table group", Get(editor, "Caption"));
            Assert.True(editor.SaveEnabled);
            object game = Get(editor, "GameViewModel");
            Assert.NotNull(Get(game, "SelectedGame"));
            // Save is enabled although the new group does not validate yet; the values below are
            // set before saving.
            Assert.False(editor.Validate());

            Set(Name(editor), "Value", "Elm 2/4");
            Set(game, "Seats", 6);
            Set(game, "LowStake", 2m);
            Set(game, "HighStake", 4m);
            Set(game, "MinBuyIn", 80m);
            Set(game, "MaxBuyIn", 400m);
            Set(game, "ActionTimeoutSeconds", 20);
            // Min and max open tables must be in order, here 1 then 3, or the creation page fails
            // validation, as the last test shows.
            object creation = Get(editor, "CreationViewModel");
            Set(creation, "MinOpenTables", 1);
            Set(creation, "MaxOpenTables", 3);
            await Save(editor);

            ReportGridContext report = await TableGroupsReport(server);
            BLBase elm = Row(report, "Elm 2/4");
            Assert.Equal(6, Cell(report, elm, "Seats"));
            // BoostPoker is read from the row object itself, not from a report cell; a group
            // created with false is not flagged.
            Assert.False((bool)Get(elm, "BoostPoker"));
        }

        [Fact]
        public async Task Edited_group_is_loaded_into_the_pages_and_saved_under_its_id()
        {
            IServer server = await Login();
            // This is the action the report runs on a listed group; the test reaches the same
            // editor mode directly through Edit.
            Assert.Equal("OpenPokerTableGroupAction", new PokerTableGroupsDescriptor().DefaultActionType.Name);

            AsyncSaveViewModel editor = await Open(server, "Edit", Holdem);
            // The caption already holds the loaded name, because Edit's task was awaited inside
            // Open.
            Assert.Equal("Edit poker table group: Holdem 1/2", Get(editor, "Caption"));
            Assert.Equal("Holdem 1/2", Get(Name(editor), "Value"));
            Assert.Equal(1m, Get(Get(editor, "GameViewModel"), "LowStake"));
            Set(Name(editor), "Value", "Holdem 1/2 deep");
            // The report does not show open tables, so the new maximum of 8 is read back through a
            // fresh editor in View mode below.
            Set(Get(editor, "CreationViewModel"), "MaxOpenTables", 8);
            await Save(editor);

            ReportGridContext report = await TableGroupsReport(server);
            // The row is found by id, not by name, which shows that the save updated the existing
            // group instead of adding one.
            Assert.Equal("Holdem 1/2 deep", Cell(report, report.Rows.Single(row => Holdem.Equals(row.Guid)), "Name"));
            AsyncSaveViewModel reopened = await Open(server, "View", Holdem);
            Assert.Equal(8, Get(Get(reopened, "CreationViewModel"), "MaxOpenTables"));
        }

        [Fact]
        public async Task Viewed_group_is_shown_read_only_and_cannot_be_saved()
        {
            IServer server = await Login();
            AsyncSaveViewModel editor = await Open(server, "View", Holdem);
            Assert.StartsWith("View poker table group: ", (string)Get(editor, "Caption"));
            Assert.False(editor.SaveEnabled);
            Assert.False(editor.SaveCommand.CanExecute(null));
            // Every page listed must report IsReadOnly; the page name is passed as the assertion's
            // message, so a failure names the page.
            foreach (string page in new[] { "GeneralViewModel", "GameViewModel", "CreationViewModel", "RestrictionsViewModel", "OptionsViewModel" })
            {
                Assert.True((bool)Get(Get(editor, page), "IsReadOnly"), page);
            }
        }

        [Fact]
        public async Task Cloned_group_is_saved_as_a_new_group_beside_the_first()
        {
            IServer server = await Login();
            // Cloning is offered on the table-groups report itself.
            Assert.Contains(new PokerTableGroupsDescriptor().ActionTree.OfType<IAction>(), action => action.GetCaption() == "Clone table group");
            ReportGridContext before = await TableGroupsReport(server);
            // The name is read now instead of being assumed, because the edit test renames this
            // group on the same shared server.
            string name = (string)Cell(before, before.Rows.Single(row => Holdem.Equals(row.Guid)), "Name");

            AsyncSaveViewModel editor = await Open(server, "Clone", Holdem);
            Assert.StartsWith("Clone poker table group: ", (string)Get(editor, "Caption"));
            // The clone is saved unchanged, so it carries the first group's name.
            await Save(editor);

            ReportGridContext report = await TableGroupsReport(server);
            // Matched with Where rather than Row, since two rows now share the name.
            List<BLBase> groups = report.Rows.Where(row => (string)Cell(report, row, "Name") == name).ToList();
            Assert.Equal(2, groups.Count);
            // Of the two rows, exactly one keeps the original id; the other is the new group.
            Assert.Single(groups, group => Holdem.Equals(group.Guid));
        }

        /// <summary>
        /// A boost pool is a table group of a boost game with the boost attribute: the listed pool
        /// opens as one and is saved in place, a new pool offers the boost games, and a clone stays
        /// a boost pool.
        /// </summary>
        [Fact]
        public async Task Boost_pool_is_edited_in_place_created_of_a_boost_game_and_cloned_as_a_boost_pool()
        {
            IServer server = await Login();
            var descriptor = new PokerBoostPoolsDescriptor();
            Assert.Equal("OpenBoostPoolAction", descriptor.DefaultActionType.Name);
            Assert.Contains(descriptor.ActionTree.OfType<IAction>(), action => action.GetCaption() == "Clone boost pool");
            Assert.Contains(new ServerExplorerDescriptor().ActionTree.OfType<IAction>(), action => action.GetCaption() == "Create boost pool");
            var pools = new ReportGridContext(descriptor, server);
            // The load result is not asserted here; the Row lookup below fails if nothing was
            // listed.
            await pools.LoadAsync();
            // The pool's id from this row drives both the edit and the clone below.
            BLBase listed = Row(pools, "Boost 0.5/1");

            AsyncSaveViewModel edit = await Open(server, "Edit", listed.Guid);
            Assert.Equal("Edit boost pool: Boost 0.5/1", Get(edit, "Caption"));
            Set(Name(edit), "Value", "Boost 0.5/1 turbo");
            await Save(edit);
            // The same context is loaded again; the renamed row still has the listed id, so the
            // pool was edited in place.
            await pools.LoadAsync();
            Assert.Equal(listed.Guid, Row(pools, "Boost 0.5/1 turbo").Guid);

            AsyncSaveViewModel editor = await Open(server, "Create", true);
            Assert.Equal("Create boost pool", Get(editor, "Caption"));
            object game = Get(editor, "GameViewModel");
            // Every game offered must have Boost set; an empty list would also pass this check.
            Assert.All(((IEnumerable)Get(game, "Games")).Cast<object>(), boostGame => Assert.True((bool)Get(boostGame, "Boost")));
            Set(Name(editor), "Value", "Boost 1/2");
            Set(game, "Seats", 6);
            Set(game, "LowStake", 1m);
            Set(game, "HighStake", 2m);
            Set(game, "ActionTimeoutSeconds", 10);
            await Save(editor);
            ReportGridContext report = await TableGroupsReport(server);
            // The new pool is checked in the table-groups report, where its row carries
            // BoostPoker.
            Assert.True((bool)Get(Row(report, "Boost 1/2"), "BoostPoker"));

            // The clone opens by the same id, so it starts from the pool renamed above; it is
            // renamed before saving so that Row finds a single match.
            AsyncSaveViewModel clone = await Open(server, "Clone", listed.Guid);
            // IsBoostMode comes from the cloned group, since Clone receives only the id.
            Assert.True((bool)Get(clone, "IsBoostMode"));
            Set(Name(clone), "Value", "Boost 0.5/1 copy");
            await Save(clone);
            report = await TableGroupsReport(server);
            Assert.True((bool)Get(Row(report, "Boost 0.5/1 copy"), "BoostPoker"));
        }

        /// <summary>
        /// The editor's own rules: a group needs a name, its open tables range must be in order, and
        /// a password makes its tables private.
        /// </summary>
        [Fact]
        public async Task Name_and_open_tables_range_are_checked_and_a_password_makes_the_group_private()
        {
            IServer server = await Login();
            // A clone starts from the existing group's values, so only the values changed below
            // decide the outcomes.
            AsyncSaveViewModel editor = await Open(server, "Clone", Holdem);
            object general = Get(editor, "GeneralViewModel"), creation = Get(editor, "CreationViewModel");
            // A name made only of spaces fails the general page.
            Set(Name(editor), "Value", "  ");
            Assert.False(((BaseValidateViewModel)general).Validate());
            Set(Name(editor), "Value", "Holdem private");
            Assert.True(((BaseValidateViewModel)general).Validate());

            // Min 4 over max 2 fails the creation page and the whole editor; setting the maximum
            // to 4 too passes.
            Set(creation, "MinOpenTables", 4);
            Set(creation, "MaxOpenTables", 2);
            Assert.False(((BaseValidateViewModel)creation).Validate());
            Assert.False(editor.Validate());
            Set(creation, "MaxOpenTables", 4);
            Assert.True(((BaseValidateViewModel)creation).Validate());

            object password = Get(Get(editor, "RestrictionsViewModel"), "PasswordViewModel");
            // The password is set by calling SetPassword, not through a property.
            password.GetType().GetMethod("SetPassword").Invoke(password, new object[] { "secret1" });
            await Save(editor);
            ReportGridContext report = await TableGroupsReport(server);
            // The Attributes cell is matched as text, so any wording that contains Private passes.
            Assert.Contains("Private", Cell(report, Row(report, "Holdem private"), "Attributes").ToString());
        }
    }
}
