/*
 * Drives the quick seat reports and the category editor through reflection, since their types in
 * the reports assembly are reached by name. Create builds them through constructors that may be
 * non-public, and Get, Set and Items read and write their properties. OpenEditor builds and loads
 * an editor the way its action logic does. Each test logs in as the admin against the fixture's
 * server. Changes that reach the server in the background are awaited by reloading the report
 * until the expected text shows or five seconds pass, and only then asserted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;
using static Com.Torsatra.ServiceManager.Tests.Support.ReportCells;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The quick seat blocks report, its status and delete actions and the editor of a category's
    /// blocks, against the server stand-in (its data file holds the category "Lobby" with a
    /// direct-link banner of the tournament "Sunday Major" and a table list). The editor is a WPF
    /// window, which does not run here: its view model is built as its action logic builds it.
    /// </summary>
    public class QuickSeatsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Prefix, ending in a dot, to which Create and the block kind lookup append a type name
        /// such as "Category.QuickSeatCategoryActionLogic". GetType is called with throwOnError
        /// true, so a type name that does not resolve fails the test at once instead of yielding
        /// null.
        /// </summary>
        private const string QuickSeats = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.";
        /// <summary>
        /// Category id handed to the action logic and to GetQuickSeatCategory, so the editor and
        /// the repository read the same category.
        /// </summary>
        private static readonly BLBaseGUID Lobby = new BLBaseGUID(0L, 0xa501);
        /// <summary>
        /// Shared by all tests of this class through IClassFixture; only its Url is read, to log
        /// in.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public QuickSeatsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Looks the type up in the assembly that holds BLReportBase and lets Activator pick the
        /// public or non-public constructor that fits args. If none fits, MissingMethodException
        /// ends the test.
        /// </summary>
        private static object Create(string name, params object[] args) =>
            Activator.CreateInstance(typeof(BLReportBase).Assembly.GetType(QuickSeats + name, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        /// <summary>
        /// GetProperty returns null for an unknown name, so a wrong name fails with
        /// NullReferenceException rather than an assertion message.
        /// </summary>
        private static object Get(object owner, string name) => owner.GetType().GetProperty(name).GetValue(owner);

        /// <summary>
        /// The value must be assignable to the property's type, or SetValue throws
        /// ArgumentException.
        /// </summary>
        private static void Set(object owner, string name, object value) => owner.GetType().GetProperty(name).SetValue(owner, value);

        /// <summary>
        /// Copies the enumerable into a list so callers can index it, use Assert.Single on it and
        /// search it with LINQ. Each call enumerates the property anew.
        /// </summary>
        private static List<object> Items(object owner, string name) => ((IEnumerable)Get(owner, name)).Cast<object>().ToList();

        /// <summary>
        /// CreateViewModel returns an editor that holds no server data yet. CategoryName, Blocks
        /// and the rest are filled only after Load completes. A second call gives a fresh editor
        /// that reads back whatever the first one saved.
        /// </summary>
        private async Task<object> OpenEditor(IServer server)
        {
            object logic = Create("Category.QuickSeatCategoryActionLogic", Lobby, server);
            var editor = (AsyncSaveViewModel)logic.GetType().GetMethod("CreateViewModel").Invoke(logic, null);
            await ((IAsyncLoadViewModel)editor).Load();
            return editor;
        }

        [Fact]
        public async Task Blocks_list_their_kind_status_and_category_and_change_status_and_go_on_delete()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // One descriptor instance supplies both the grid's columns and the ActionTree that
            // actions are found in by caption.
            var descriptor = new QuickSeatBlocksDescriptor();
            var report = new ReportGridContext(descriptor, server);
            Assert.True((await report.LoadAsync()).IsLoaded);
            // Rows come in server order, banner block first and table list second; the later steps
            // address rows by these indexes.
            Assert.Equal(new[] { "Sunday Major banner", "Cash tables" }, report.Rows.Select(row => (string)Cell(report, row, "Name")));
            Assert.Equal(new[] { "Banner with direct link", "Table list" }, report.Rows.Select(row => (string)Cell(report, row, "Type")));
            Assert.Equal(new[] { "Active", "Inactive" }, report.Rows.Select(row => (string)Cell(report, row, "Status")));
            Assert.Equal("Lobby", Cell(report, report.Rows[1], "Category"));

            // Single throws if no action or more than one action has the caption, so captions must
            // be unique in the tree.
            IAction Action(string caption) => descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == caption);
            IAction activate = Action("Activate"), deactivate = Action("Deactivate");
            // Action states follow the statuses of the selection: with only the active block
            // selected, Activate is off and Deactivate is on.
            report.Select(new[] { report.Rows[0] });
            Assert.Equal(ActionState.Disabled, report.GetActionState(activate));
            Assert.Equal(ActionState.Enabled, report.GetActionState(deactivate));
            // Once the inactive table list is also selected, Activate turns on.
            report.Select(report.Rows.ToArray());
            Assert.Equal(ActionState.Enabled, report.GetActionState(activate));
            // RunAction must run on the UI thread. The new status reaches the server afterwards,
            // so the loop reloads until the second row reads Active or five seconds pass, and the
            // assertion below reports a timeout.
            UiSteps.OnUiThread(() => report.RunAction(activate));
            Stopwatch watch = Stopwatch.StartNew();
            do
                await report.LoadAsync();
            while ((string)Cell(report, report.Rows[1], "Status") != "Active" && watch.ElapsedMilliseconds < 5000);
            Assert.Equal(new[] { "Active", "Active" }, report.Rows.Select(row => (string)Cell(report, row, "Status")));

            BLBase cashTables = report.Rows[1];
            // With only the table list selected, Delete block targets it, and its name appears in
            // the confirmation text.
            report.Select(new[] { cashTables });
            UiSteps.OnUiThread(() =>
            {
                // The answerer is set up before RunAction so the confirmation is answered Yes and
                // its text recorded. PumpUntil keeps the message loop running until that one
                // question has arrived.
                List<string> questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                report.RunAction(Action("Delete block"));
                UiSteps.PumpUntil(() => questions.Count == 1);
                Assert.StartsWith("Do you want to delete block Cash tables?", questions[0]);
            });
            // The delete is also applied in the background; reloading stops as soon as a single
            // row is left.
            watch.Restart();
            do
                await report.LoadAsync();
            while (report.Rows.Count > 1 && watch.ElapsedMilliseconds < 5000);
            Assert.Equal("Sunday Major banner", Cell(report, Assert.Single(report.Rows), "Name"));
        }

        [Fact]
        public async Task Editor_saves_the_direct_link_blocks_as_edited_and_added_and_keeps_the_other_blocks()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            object editor = await OpenEditor(server);
            Assert.Equal("Lobby", Get(editor, "CategoryName"));
            // Before any edit the editor lists only the direct-link block, which has one localized
            // banner linked to a tournament and no player rule selected.
            object block = Assert.Single(Items(editor, "Blocks"));
            Assert.Equal("Banner with direct link", Get(block, "QuickSeatBlockDescription"));
            object banner = Assert.Single(Items(Get(block, "BannersContentViewModel"), "LocalizedContentViewModels"));
            Assert.Equal("Sunday Major", Get(banner, "Header"));
            object link = Get(Get(banner, "InternalLinksSelectionViewModel"), "SelectedInternalLinkViewModel");
            Assert.Equal("Sunday Major", Get(link, "SelectedTournament").ToString());
            object players = Get(block, "PlayersFilterViewModel");
            Assert.Null(Get(players, "SelectedRule"));

            // A blank name must be refused by validation; the other edits are made in the meantime
            // so the later valid save sends all of them together.
            Set(block, "Name", " ");
            Set(banner, "Header", "Clan Cup tonight");
            // Tournaments and Rules are matched by their text, and the matching item object itself
            // is assigned, so the selection is one of the items the view model offers.
            Set(link, "SelectedTournament", Items(link, "Tournaments").Single(tournament => tournament.ToString() == "Clan Cup"));
            Set(players, "SelectedRule", Items(players, "Rules").Single(rule => (string)Get(rule, "Name") == "VIP lobby"));
            // A new direct-link block: a web page's banner.
            ((DevExpress.Mvvm.DelegateCommand)Get(editor, "AddDirectLinkBlockCommand")).Execute(null);
            // The add command makes the new block the SelectedBlock, which is the only way it is
            // reached here.
            object added = Get(editor, "SelectedBlock");
            Set(added, "Name", "Offers");
            // A new block starts with exactly one localized banner; Single throws otherwise.
            object addedBanner = Items(Get(added, "BannersContentViewModel"), "LocalizedContentViewModels").Single();
            Set(addedBanner, "Header", "This week's offers");
            object selection = Get(addedBanner, "InternalLinksSelectionViewModel");
            // The web page link is the first link kind. It gets a Url and is then made the
            // selected link, so the banner is saved as a web link.
            object web = Items(selection, "InternalLinkViewModels").First();
            Set(web, "Url", "https://example.org/offers");
            Set(selection, "SelectedInternalLinkViewModel", web);
            var save = (AsyncSaveViewModel)editor;
            // CloseRequested passes the dialog result once a save succeeds; the completion source
            // turns that event into a task that can be awaited.
            var closed = new TaskCompletionSource<bool?>();
            save.CloseRequested += result => closed.TrySetResult(result);
            // With the blank name the save leaves the editor open, and the block reports a
            // validation error on Name.
            save.SaveCommand.Execute(null);
            Assert.False(closed.Task.IsCompleted);
            Assert.NotEmpty(((BaseValidateViewModel)block).GetValidationErrors("Name"));

            // With a valid name the same command saves. WhenAny returns the delay task if ten
            // seconds pass first, so Assert.Same fails instead of hanging, and the close result
            // must be true.
            Set(block, "Name", "Clan Cup banner");
            save.SaveCommand.Execute(null);
            Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
            Assert.True(closed.Task.Result);

            // A second editor reads everything back from the server. The added block comes second
            // and has been saved inactive with its web link.
            List<object> blocks = Items(await OpenEditor(server), "Blocks");
            Assert.Equal(new[] { "Clan Cup banner", "Offers" }, blocks.Select(model => Get(model, "Name")));
            Assert.Equal("Inactive", Get(blocks[1], "Status").ToString());
            Assert.Equal("https://example.org/offers", Get(Get(Get(Items(Get(blocks[1], "BannersContentViewModel"), "LocalizedContentViewModels").Single(),
                "InternalLinksSelectionViewModel"), "SelectedInternalLinkViewModel"), "Url"));
            // The edited block keeps its untouched Description next to the new header, tournament
            // and player rule.
            object saved = blocks[0];
            Assert.Equal("Clan Cup banner", Get(saved, "Name"));
            banner = Items(Get(saved, "BannersContentViewModel"), "LocalizedContentViewModels").Single();
            Assert.Equal("Clan Cup tonight", Get(banner, "Header"));
            Assert.Equal("Join the weekly major", Get(banner, "Description"));
            Assert.Equal("Clan Cup", Get(Get(Get(banner, "InternalLinksSelectionViewModel"), "SelectedInternalLinkViewModel"), "SelectedTournament").ToString());
            Assert.Equal("VIP lobby", Get(Get(Get(saved, "PlayersFilterViewModel"), "SelectedRule"), "Name"));

            // The repository returns the raw category, including the table list that the editor
            // does not show. Its access rule and filter must come through the save unchanged.
            object repository = Create("QuickSeatRepository", server);
            // Invoke returns the task untyped. After it is awaited, Result is read by reflection,
            // and its Value holds the category.
            var load = (Task)repository.GetType().GetMethod("GetQuickSeatCategory").Invoke(repository, new object[] { Lobby });
            await load;
            object category = Get(Get(load, "Result"), "Value");
            object kept = Items(category, "QuickSeatBlocks")[1];
            Assert.Equal("Cash tables", Get(kept, "Name"));
            // Compared with BLBaseGUID equality, by value.
            Assert.Equal(new BLBaseGUID(0L, 0xc03), Get(kept, "AccessRule"));
            Assert.NotNull(Get(kept, "Filter"));
        }

        [Fact]
        public async Task A_banner_sends_no_field_that_its_block_kind_disables_and_an_unfilled_language_sends_none()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Supplies the data each banners content view model is initialized with, read for the
            // same category.
            object initService = Create("Category.QuickSeatCategoryInitService", server);
            object initData = initService.GetType().GetMethod("GetQuickSeatInitData").Invoke(initService, new object[] { Lobby });
            // Block kind enum, found by name. Content parses a kind name into it, and which banner
            // fields are sent depends on the kind together with the init data.
            Type kind = typeof(BLReportBase).Assembly.GetType(QuickSeats + "QuickSeatBlockType", true);
            object Content(string blockType)
            {
                // Each view model gets its own messenger, so the two kinds built below share no
                // messages.
                object model = Create("Category.Block.Banner.View.QuickSeatBannersContentViewModel", new DevExpress.Mvvm.Messenger());
                model.GetType().GetMethod("Init").Invoke(model, new[] { initData, Enum.Parse(kind, blockType) });
                return model;
            }
            // GetBanners returns what a save would send for the model's banners.
            List<object> Saved(object model) => ((IEnumerable)model.GetType().GetMethod("GetBanners").Invoke(model, null)).Cast<object>().ToList();

            // The lobby's direct-link banners show all three fields: a language left blank is not sent.
            Assert.Empty(Saved(Content("DirectLink")));

            // Its table lists show a header only.
            object content = Content("TableList");
            // A banner with header and description filled in. SetBanners takes a typed array, so
            // the array is built with Array.CreateInstance from the banner's runtime type.
            object banner = Create("Category.Block.Banner.QuickSeatBanner", new BLBaseGUID(0L, 1), "img/cash.png");
            Set(banner, "Header", "Cash tables");
            Set(banner, "Description", "Sit down now");
            var banners = Array.CreateInstance(banner.GetType(), 1);
            banners.SetValue(banner, 0);
            content.GetType().GetMethod("SetBanners").Invoke(content, new object[] { banners });
            // Only the header comes back. The description and Url the table list kind disables are
            // returned as null even though the description was set.
            object saved = Assert.Single(Saved(content));
            Assert.Equal("Cash tables", Get(saved, "Header"));
            Assert.Null(Get(saved, "Description"));
            Assert.Null(Get(saved, "Url"));
        }
    }
}
