/*
 * Builds the editor's game page on its own, by reflection, from the session data cached for a
 * logged-in server and the services the editor uses. The tests check the page's defaults, save the
 * page into a setting and send that setting through the repository, and reopen the saved group in
 * a second page. They also check how the game list follows boost mode and how values are
 * validated. One DevExpress messenger per test instance goes to the page and every option view
 * model, so their messages reach each other and any recipient the test registers. OpenPage comes
 * first, then SetDefault or SetSettings fills the page.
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
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The game page of the poker table group editor, built as the editor's action logic builds it,
    /// against the server stand-in (its data file holds the group "Holdem 1/2": Texas Hold'em, 6
    /// seats, stakes 1/2, buy-in 40 - 200, cap 100; the games Texas Hold'em (2 to 9 seats) and the
    /// boost game Boost Hold'em (2 to 6), the rake structure "Standard rake" and the blind positions).
    /// </summary>
    public class PokerTableGroupGameTests : IClassFixture<GameServerFixture>
    {
        private const string Settings = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.";
        /// <summary>
        /// Lookups include non-public members, as many of the editor's constructors, properties and
        /// methods are not public.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private readonly GameServerFixture gameServer;
        /// <summary>
        /// xUnit creates a new test-class instance for every test, so each test gets its own
        /// messenger, and registrations never cross tests.
        /// </summary>
        private readonly IMessenger messenger = new Messenger();

        public PokerTableGroupGameTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Names starting with Com. are taken as full names; any other name is relative to
        /// Settings, and the true argument throws on an unknown type.
        /// </summary>
        private static Type Type(string name) => typeof(BLReportBase).Assembly.GetType(name.StartsWith("Com.") ? name : Settings + name, true);

        /// <summary>
        /// The constructor is chosen from the arguments' runtime types, including non-public
        /// constructors.
        /// </summary>
        private static object New(string name, params object[] args) => Activator.CreateInstance(Type(name), Members, null, args, null);

        private static object Get(object obj, string property) => obj.GetType().GetProperty(property, Members).GetValue(obj);

        private static void Set(object obj, string property, object value) => obj.GetType().GetProperty(property, Members).SetValue(obj, value);

        private static object Call(object obj, string method, params object[] args) => obj.GetType().GetMethod(method, Members).Invoke(obj, args);

        /// <summary>
        /// The repository methods return generic tasks whose types are not referenced here, so the
        /// task is awaited as a plain Task and Result is read by reflection; because of the await,
        /// reading Result does not block.
        /// </summary>
        private static async Task<object> Result(object task)
        {
            await (Task)task;
            return task.GetType().GetProperty("Result").GetValue(task);
        }

        /// <summary>
        /// The page and its option view models, wired as PokerTableGroupActionLogic wires them.
        /// </summary>
        private async Task<(object page, object repository)> OpenPage()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // SessionDataCache is reached through its static Instance and indexed by server; that
            // entry supplies the constants and games configuration the page's services are built
            // from.
            object cache = Type("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache").GetProperty("Instance").GetValue(null);
            object sessionData = cache.GetType().GetProperty("Item").GetValue(cache, new object[] { server });
            object constants = Get(sessionData, "Constants");
            object gamesConfig = Get(sessionData, "GamesConfig");
            object features = New("TableGroups.TableGroupFeatureManagerService", server);
            object gameService = New("View.Game.GameService", server, features, Get(gamesConfig, "PokerGamesDictionary"), Get(constants, "PokerGameTypes"), Get(constants, "ClubGameTypes"));
            // GamesConfig is set through the property after construction; the constructor does not
            // take it.
            Set(gameService, "GamesConfig", gamesConfig);
            // Only poker is offered, as the action logic sets it.
            Type metaType = Type("Com.Torsatra.ServiceManager.Reports.Common.Games.GameMetaType");
            // A List of the enum type is built at runtime, because GameMetaType is not referenced
            // at compile time in this file.
            var metaTypes = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(metaType));
            metaTypes.Add(Enum.Parse(metaType, "Poker"));
            Set(gameService, "AvailableGameMetaTypes", metaTypes);
            object tooltips = New("View.AdditionalOptions.AdditionalOptionsTooltipBuilder", Call(gamesConfig, "GetGameTypesDictionary"));
            object rakeStructures = New("RakeStructure.RakeStructureSingleSelectionViewModel",
                New("RakeStructure.RakeStructureNavigationService", server, "Create poker rake structure", "Edit poker rake structure", "View poker rake structure"));
            // AllowNullItem lets the rake selection stay empty.
            Set(rakeStructures, "AllowNullItem", true);
            object categories = New("Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.PokerGameCategoriesService", gamesConfig, Get(constants, "GameFilterCategories"), Get(constants, "ClubGameTypes"));
            // The messenger comes first, then the format provider, the services and every option
            // view model; all options share the page's messenger.
            object page = New("View.Game.GameViewModel", messenger, Get(sessionData, "ServerFormatProvider"), features, categories, rakeStructures, gameService,
                New("View.Game.BlindPositionGameService", server),
                New("View.AdditionalOptions.Ante.AnteAdditionalViewModel", messenger),
                New("View.AdditionalOptions.Straddle.StraddleAdditionalViewModel", messenger),
                New("View.AdditionalOptions.Restraddle.RestraddleAdditionalViewModel", messenger),
                New("View.AdditionalOptions.RunItTwice.RunItTwiceAdditionalViewModel", messenger, tooltips, Get(gameService, "RunItTwiceGameTypes")),
                New("View.AdditionalOptions.Cap.CapAdditionalViewModel", messenger),
                New("Timeouts.TimeoutsSettingsRepository", server),
                New("View.AdditionalOptions.Flipout.FlipoutViewModel", messenger),
                New("View.AdditionalOptions.AllInOrFold.AllInOrFoldViewModel", messenger));

            object presets = New("TableGroups.PokerTableGroupPresets");
            // The presets carry the server's rake structures, which is where the rake selector's
            // Standard rake, expected by the first test, comes from.
            Set(presets, "RakeStructures", await Result(Call(New("RakeStructure.RakeStructureRepository", server), "GetRakeStructureItems")));
            Call(page, "SetPresets", presets);
            // The repository is returned beside the page because groups are saved and loaded
            // through it, not through the page.
            return (page, New("TableGroups.PokerTableGroupRepository", server));
        }

        /// <summary>
        /// The repository's task result wraps the loaded setting in its Value property.
        /// </summary>
        private static async Task<object> Load(object repository, BLBaseGUID id) => Get(await Result(Call(repository, "GetPokerTableGroupSettingById", id)), "Value");

        [Fact]
        public async Task Game_chosen_on_a_new_group_is_saved_to_the_server_and_shown_again_when_the_group_opens()
        {
            var (page, repository) = await OpenPage();
            Call(page, "SetDefault");
            Assert.Equal("Texas Hold'em", Get(page, "SelectedGame").ToString());
            // Enumerable.Range(2, 8) yields 2 through 9, the eight seat counts of Texas Hold'em,
            // and SetDefault starts at the largest, 9.
            Assert.Equal(Enumerable.Range(2, 8), (IEnumerable<int>)Get(page, "SeatsList"));
            Assert.Equal(9, Get(page, "Seats"));
            // Single fails unless exactly one rake structure is offered.
            GuidItemViewModel rake = Assert.Single((IEnumerable<GuidItemViewModel>)Get(Get(page, "RakeStructureEditor"), "Items"));
            Assert.Equal("Standard rake", rake.Value);

            // The user plays 1/2 at six seats, buy-in 40 - 200 capped at 100, with the button blind.
            var values = new Dictionary<string, object>
            {
                ["Seats"] = 6, ["LowStake"] = 1m, ["HighStake"] = 2m, ["MinBuyIn"] = 40m, ["MaxBuyIn"] = 200m,
                ["ActionTimeoutSeconds"] = 15, ["InitialTimeBankSeconds"] = 30, ["AdditionalTimeBankSeconds"] = 5
            };
            // Keys and Values of an unmodified Dictionary enumerate in matching order, so the same
            // dictionary later compares every value by name after reopening.
            foreach (var value in values)
                Set(page, value.Key, value.Value);
            Set(Get(page, "RakeStructureEditor"), "SelectedKey", rake.Key);
            // Blind positions map ids to display names; the id of the Button entry is looked up by
            // its name.
            var positions = (IDictionary<BLBaseGUID, string>)Get(page, "BlindPositions");
            Set(page, "SelectedBlindPosition", positions.Single(position => position.Value == "Button").Key);
            // The cap is its own option view model on the page; it is checked and given 100, which
            // comes back after reopening.
            Set(Get(page, "CapViewModel"), "OptionChecked", true);
            Set(Get(page, "CapViewModel"), "Cap", 100m);
            Assert.True(((BaseValidateViewModel)page).Validate());

            // The new setting holds only a name; Save copies the page's values into it before the
            // repository sends it.
            object setting = New("TableGroups.PokerTableGroupSetting", new Dictionary<BLBaseGUID, string> { [new BLBaseGUID(0, 1)] = "Birch 1/2" });
            Call(page, "Save", setting);
            // The save result is an AsyncCallEventArgs whose Objects include the created
            // TPokerTableGroup.
            var saved = (AsyncCallEventArgs)await Result(Call(repository, "SetPokerTableGroupSetting", setting));
            Assert.True(saved.IsLoaded);

            // A second page is built the same way, so nothing from the first page carries over.
            var (opened, _) = await OpenPage();
            // The created group's id is converted with TLConverterBase.GetBaseGUID, and the group
            // is read back from the server before SetSettings loads it.
            Call(opened, "SetSettings", await Load(repository, TLConverterBase.GetBaseGUID(saved.Objects.OfType<TPokerTableGroup>().Single().guid)));
            Assert.Equal("Texas Hold'em", Get(opened, "SelectedGame").ToString());
            Assert.Equal(values.Values, values.Keys.Select(name => Get(opened, name)));
            Assert.Equal(rake.Key, Get(Get(opened, "RakeStructureEditor"), "SelectedKey"));
            // The Button position chosen above is expected back as this id.
            Assert.Equal(new BLBaseGUID(0, 1), Get(opened, "SelectedBlindPosition"));
            Assert.True((bool)Get(Get(opened, "CapViewModel"), "OptionChecked"));
            Assert.Equal(100m, Get(Get(opened, "CapViewModel"), "Cap"));
            // Ante was never checked, so it comes back unchecked.
            Assert.False((bool)Get(Get(opened, "AnteViewModel"), "OptionChecked"));
        }

        /// <summary>
        /// Joins all of one property's errors with semicolons; no errors gives an empty string,
        /// which some checks below compare against.
        /// </summary>
        private static string Error(object page, string property) =>
            string.Join("; ", ((BaseValidateViewModel)page).GetValidationErrors(property).Select(error => error.Error));

        /// <summary>
        /// A boost pool offers the boost games; choosing a game with fewer seats keeps the seats
        /// within it, and the other pages and options hear the game and its kind.
        /// </summary>
        [Fact]
        public async Task Games_follow_the_boost_mode_and_seats_fit_the_game_chosen()
        {
            var kinds = new List<string>();
            // Registers on the page's messenger for every message type and records only the
            // meta-type changes, as text, in the order they arrive.
            messenger.Register<object>(this, message =>
            {
                if (message.GetType().Name == "GameMetaTypeChangedMessage")
                    kinds.Add(Get(message, "GameMetaType").ToString());
            });
            var (page, _) = await OpenPage();
            Call(page, "SetDefault");
            // Eight seats are chosen first, so that a game with fewer seats must lower them.
            Set(page, "Seats", 8);
            Call(page, "SetBoostMode", true);
            // In boost mode Single fails unless exactly one game, the boost game, is offered.
            object boostGame = Assert.Single((IEnumerable<object>)Get(page, "Games"));
            Assert.Equal("Boost Hold'em", boostGame.ToString());
            // Clearing the game disables run it twice and all-in-or-fold, which depend on the
            // chosen game.
            Set(page, "SelectedGame", null);
            Assert.False((bool)Get(Get(page, "RunItTwiceViewModel"), "OptionEnabled"));
            Assert.False((bool)Get(Get(page, "AllInOrFoldViewModel"), "OptionEnabled"));
            Set(page, "SelectedGame", boostGame);
            // Boost Hold'em has 2 to 6 seats, so the 8 chosen earlier drops to 6, its largest
            // count.
            Assert.Equal(6, Get(page, "Seats"));
            // Exactly three changes in order: Poker, then None when the game is cleared, then
            // Poker again for the boost game.
            Assert.Equal(new[] { "Poker", "None", "Poker" }, kinds);
            // The game's kind (Hold'em) runs it twice, and a poker game allows all-in or fold.
            Assert.True((bool)Get(Get(page, "RunItTwiceViewModel"), "OptionEnabled"));
            Assert.True((bool)Get(Get(page, "AllInOrFoldViewModel"), "OptionEnabled"));

            // Leaving boost mode offers only Texas Hold'em again.
            Call(page, "SetBoostMode", false);
            Assert.Equal("Texas Hold'em", Assert.Single((IEnumerable<object>)Get(page, "Games")).ToString());
        }

        [Fact]
        public async Task Stakes_buy_in_seats_tables_and_timeout_are_checked()
        {
            var (page, _) = await OpenPage();
            Call(page, "SetDefault");
            Set(page, "LowStake", 2m);
            Set(page, "HighStake", 1m);
            // A big blind of 1 under a small blind of 2 is reported on HighStake.
            Assert.Equal("Big blind must not be below the small blind", Error(page, "HighStake"));
            Set(page, "HighStake", 4m);
            Assert.Equal("", Error(page, "HighStake"));
            // Raising the small blind to 5, above the big blind of 4, also reports on HighStake,
            // not on LowStake, so the rule is checked whichever stake changes.
            Set(page, "LowStake", 5m);
            Assert.Equal("Big blind must not be below the small blind", Error(page, "HighStake"));
            // A zero small blind is reported on LowStake.
            Set(page, "LowStake", 0m);
            Assert.Equal("Small blind must be above 0", Error(page, "LowStake"));
            Set(page, "MaxBuyIn", 100m);
            // Min buy-in 200 over max 100 is reported on MaxBuyIn.
            Set(page, "MinBuyIn", 200m);
            Assert.Equal("Max buy-in must not be below the min buy-in", Error(page, "MaxBuyIn"));
            // 10 is outside Texas Hold'em's 2 to 9 seats.
            Set(page, "Seats", 10);
            Assert.Equal("Seats must be between 2 and 9", Error(page, "Seats"));
            // Validate fails on the errors above, and afterwards it also reports the action
            // timeout, which this test never set after SetDefault.
            Assert.False(((BaseValidateViewModel)page).Validate());
            Assert.Equal("Action timeout must be above 0", Error(page, "ActionTimeoutSeconds"));
        }
    }
}
