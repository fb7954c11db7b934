/*
 * Checks the poker table group screens end to end against the server that the shared
 * GameServerFixture runs. Each test logs in as the administrator. It then either loads a report
 * through ReportGridContext and reads its columns and actions, or reaches the settings types by
 * reflection from the assembly that holds BLReportBase, naming them only by string. All tests of
 * the class share one fixture server, so a group saved by one test stays visible to the others.
 * The quick seat test needs no server and calls a static helper directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The poker table groups and boost pools lists of the Server Explorer's "Poker games" folder
    /// through the report framework, against the server stand-in (its data file holds the group
    /// "Holdem 1/2", disabled, with two tables and one bad beat jackpot win, and the boost pool
    /// "Boost 0.5/1", enabled).
    /// </summary>
    public class PokerTableGroupsTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Namespace prefix of the table group types. Type names are appended to it and resolved
        /// with Assembly.GetType(name, true), which throws when the type is absent, so a renamed
        /// type fails the test at lookup rather than later.
        /// </summary>
        private const string TableGroups = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.";
        /// <summary>
        /// One fixture instance per test class through IClassFixture, so every test here talks to
        /// the same server and the same stored data.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public PokerTableGroupsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Report_shows_the_groups_with_their_buy_in_speed_tables_and_jackpot_wins()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var report = new ReportGridContext(new PokerTableGroupsDescriptor(), server);
            Assert.True((await report.LoadAsync()).IsLoaded);

            // Finds a column by its property name. Single throws when the descriptor has no such
            // column or has two, so a renamed column fails here instead of reading a wrong value.
            Func<string, ReportProperty> column = name => report.Columns.Single(property => property.Name == name);
            // The class's other tests save groups beside it.
            BLBase row = report.Rows.Single(group => (string)column("Name").GetValue(group) == "Holdem 1/2");
            // Buy-in range and cap render as one text with two decimals, and game speed joins
            // action time, time bank and its addition.
            Assert.Equal("40.00 - 200.00, cap 100.00", column("BuyInAndCap").GetValue(row).ToString());
            Assert.Equal("Action 15s, time bank 30s + 5s", column("GameSpeed").GetValue(row).ToString());
            // Tables carries a link for this group while Sessions does not; Showlink is what
            // decides whether the grid cell is clickable.
            Assert.True(((NumericLinkValue)column("Tables").GetValue(row)).Showlink);
            Assert.False(((NumericLinkValue)column("Sessions").GetValue(row)).Showlink);
            // Only the start of the display text is fixed. The description checked next is HTML
            // with a bold heading for the jackpot.
            Assert.StartsWith("€600.00 (3)", (string)column("BbjWinStats").GetDisplayValue(row));
            Assert.Contains("<b>Main BBJ (current JP)</b>", column("BbjWinStats").GetDescription(row));
        }

        [Fact]
        public async Task Boost_pool_disable_asks_then_disables_the_selected_enabled_pool_and_is_off_for_a_disabled_one()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var descriptor = new PokerBoostPoolsDescriptor();
            var report = new ReportGridContext(descriptor, server);
            await report.LoadAsync();
            // The pools report holds exactly one row. Its Name is read by reflection because the
            // row type is not referenced by the tests.
            Assert.Equal("Boost 0.5/1", Assert.Single(report.Rows).GetType().GetProperty("Name").GetValue(report.Rows[0]));
            // Action states are worked out from the current selection, so the rows are selected
            // before any state is asked for. An enabled pool leaves Enable unavailable.
            report.Select(report.Rows);
            // Actions are found by caption in the descriptor's action tree. Single fails if a
            // caption changes or repeats.
            IAction enable = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Enable boost pool");
            IAction disable = descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Disable boost pool");
            Assert.Equal(ActionState.Disabled, report.GetActionState(enable));
            // The action shows a confirmation box, so it runs on the UI thread. The Yes-answering
            // hook is installed before the action starts, and messages are pumped until exactly
            // one question has been recorded.
            UiSteps.OnUiThread(() =>
            {
                List<string> questions = UiSteps.AnswerMessageBoxes(DialogResult.Yes);
                report.RunAction(disable);
                UiSteps.PumpUntil(() => questions.Count == 1);
                Assert.Equal("Do you want to disable the selected table groups?", questions[0]);
            });
            // Disabling is finished by the server after the action returns. The report is
            // therefore reloaded until the row's Active flag turns false or 5000 ms pass. On a
            // timeout the loop stops and the state assertions below fail instead of hanging.
            Stopwatch watch = Stopwatch.StartNew();
            do
                await report.LoadAsync();
            while ((bool)report.Rows[0].GetType().GetProperty("Active").GetValue(report.Rows[0]) && watch.ElapsedMilliseconds < 5000);
            // Reloading replaces the rows, so they are selected again before the action states are
            // read.
            report.Select(report.Rows);
            Assert.Equal(ActionState.Enabled, report.GetActionState(enable));
            Assert.Equal(ActionState.Disabled, report.GetActionState(disable));
        }

        /// <summary>
        /// The table group editor's save and load: a group saved from its model is read back by
        /// its id with the same values, shared the local way.
        /// </summary>
        [Fact]
        public async Task Saved_group_settings_are_read_back_by_id_and_shared_locally()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Resolves a type by full name in the reports assembly, throwing when it is missing.
            Func<string, Type> type = name => typeof(BLReportBase).Assembly.GetType(name, true);
            // Key of the name entry in the localized name dictionary. The name given under it is
            // what Name returns after the round trip.
            var language = new BLBaseGUID(0, 1);
            object setting = Activator.CreateInstance(type(TableGroups + "PokerTableGroupSetting"),
                new Dictionary<BLBaseGUID, string> { [language] = "Oak 5/10" });
            // Writes a public property by name. GetProperty returns null for an unknown name, so a
            // typo ends in a NullReferenceException.
            Action<string, object> set = (name, value) => setting.GetType().GetProperty(name).SetValue(setting, value);
            set("GameName", "Texas Hold'em");
            set("Seats", 6);
            set("Stake", new BLDecimalRange(5m, 10m));
            set("BuyIn", new BLDecimalRange(200m, 1000m));
            set("Cap", 500m);
            set("ActionTimeout", TimeSpan.FromSeconds(20));
            Type attribute = type("Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.PokerTableAttribute");
            // SetPokerTableAttributes takes a typed array of PokerTableAttribute.
            // Array.CreateInstance builds one with that element type, which an object[] would not
            // match, and Enum.Parse fills its only slot with Boost.
            var attributes = Array.CreateInstance(attribute, 1);
            attributes.SetValue(Enum.Parse(attribute, "Boost"), 0);
            setting.GetType().GetMethod("SetPokerTableAttributes").Invoke(setting, new object[] { attributes });

            object repository = Activator.CreateInstance(type(TableGroups + "PokerTableGroupRepository"), server);
            // Saving returns the server's reply. The new group's id is taken from the single
            // TPokerTableGroup in that reply and converted from transport form.
            var saved = await (Task<AsyncCallEventArgs>)repository.GetType().GetMethod("SetPokerTableGroupSetting").Invoke(repository, new[] { setting });
            Assert.True(saved.IsLoaded);
            var id = TLConverterBase.GetBaseGUID(saved.Objects.OfType<TPokerTableGroup>().Single().guid);

            // The read returns a Task of a type the test does not reference. It is awaited as a
            // plain Task, and then Result and that result's Value are read by reflection.
            var read = (Task)repository.GetType().GetMethod("GetPokerTableGroupSettingById").Invoke(repository, new object[] { id });
            await read;
            object result = read.GetType().GetProperty("Result").GetValue(read);
            object loaded = result.GetType().GetProperty("Value").GetValue(result);
            Func<string, object> get = name => loaded.GetType().GetProperty(name).GetValue(loaded);
            Assert.Equal("Oak 5/10", get("Name"));
            // Ranges are compared through their text, so the check does not rely on how
            // BLDecimalRange defines equality.
            Assert.Equal(new BLDecimalRange(5m, 10m).ToString(), get("Stake").ToString());
            Assert.Equal(new BLDecimalRange(200m, 1000m).ToString(), get("BuyIn").ToString());
            Assert.Equal(500m, get("Cap"));
            Assert.Equal(TimeSpan.FromSeconds(20), get("ActionTimeout"));
            // Joining the attribute names read back checks that Boost, and nothing else, was
            // stored.
            Assert.Equal("Boost", string.Join(",", ((System.Collections.IEnumerable)get("PokerTableAttributes")).Cast<object>()));
            // SharedType is never set by the test; the loaded group carries this value after save
            // and load.
            Assert.Equal(new BLBaseGUID(0, 2), get("SharedType"));
        }

        /// <summary>
        /// The quick seat block kinds of a category give the ways the client shows them (lists,
        /// wizards and smart tiles, direct links), each once, in the order first met.
        /// </summary>
        /// <summary>
        /// What the table group editor loads beside a group: the used tags, the rake structures and
        /// the access rules; for viewing a group only the rules that it names, each asked for once.
        /// </summary>
        [Fact]
        public async Task Editor_presets_load_tags_rake_structures_and_the_access_rules_a_viewed_group_names()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            Func<string, Type> type = name => typeof(BLReportBase).Assembly.GetType(name, true);
            // The lookup includes non-public constructors, so internal constructors of these types
            // can be called too.
            Func<string, object[], object> create = (name, args) => Activator.CreateInstance(type(name),
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, args, null);
            // The service receives its collaborators in constructor order. Each is built over the
            // logged-in server, and the access rules service also takes a key and an empty id
            // array.
            object service = create(TableGroups + "PokerTableGroupService", new[]
            {
                create(TableGroups + "TableGroupFeatureManagerService", new object[] { server }),
                create("Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.AccessRulesService", new object[] { server, new BLBaseGUID(0, 1), new BLBaseGUID[0] }),
                create("Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags.UsedTagsRepository", new object[] { server }),
                create("Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure.RakeStructureRepository", new object[] { server }),
                create(TableGroups + "PokerTableGroupRepository", new object[] { server }),
                create("Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.TimeoutsSettingsRepository", new object[] { server }),
                server
            });
            // Reads Result from a Task<T> whose T the test does not reference.
            Func<Task, object> result = task => task.GetType().GetProperty("Result").GetValue(task);
            // Each preset list wraps its items in a Value property. PresetValues unwraps it, and
            // the items are enumerated without knowing their type.
            Func<object, string, IEnumerable<object>> items = (presets, name) =>
                ((System.Collections.IEnumerable)PresetValues(presets, name)).Cast<object>();

            var load = (Task)service.GetType().GetMethod("LoadPreset").Invoke(service, null);
            await load;
            object preset = result(load);
            // The fixture's data yields one rake structure, more than one access rule, and the
            // tags in this order.
            Assert.Equal(new BLBaseGUID(0, 0xd301), ((BLBase)items(preset, "RakeStructures").Single()).Guid);
            Assert.True(items(preset, "AccessRules").Count() > 1);
            Assert.Equal(new[] { "vip", "turbo" }, items(preset, "Tags"));

            // The group names the same rule as both access and reconnection rule. The view preset
            // asks for that rule once and returns exactly one, where the full preset returned
            // several.
            object setting = Activator.CreateInstance(type(TableGroups + "PokerTableGroupSetting"), new Dictionary<BLBaseGUID, string> { [new BLBaseGUID(0, 1)] = "Oak" });
            setting.GetType().GetProperty("AccessRuleId").SetValue(setting, new BLBaseGUID(0, 0xc02));
            setting.GetType().GetProperty("ReconnectionAccessRuleId").SetValue(setting, new BLBaseGUID(0, 0xc02));
            load = (Task)service.GetType().GetMethod("LoadViewPreset").Invoke(service, new[] { setting });
            await load;
            Assert.Equal(new BLBaseGUID(0, 0xc02), ((BLBase)items(result(load), "AccessRules").Single()).Guid);
        }

        /// <summary>
        /// Reads the named preset property and then its Value. GetProperty returns null for an
        /// unknown name, so a wrong name throws NullReferenceException here.
        /// </summary>
        private static object PresetValues(object presets, string name)
        {
            object list = presets.GetType().GetProperty(name).GetValue(presets);
            return list.GetType().GetProperty("Value").GetValue(list);
        }

        [Fact]
        public void Quick_seat_block_kinds_give_each_way_of_showing_once_in_order()
        {
            const string quickSeats = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.";
            Type kind = typeof(BLReportBase).Assembly.GetType(quickSeats + "QuickSeatBlockType", true);
            // A typed array of QuickSeatBlockType is filled by parsing each name at its index,
            // because the static helper takes that enum's array.
            var kinds = Array.CreateInstance(kind, 4);
            new[] { "DirectLink", "WindfallList", "PokerBoostSmartTile", "TableList" }.Select((name, i) => (name, i)).ToList()
                .ForEach(pair => kinds.SetValue(Enum.Parse(kind, pair.name), pair.i));
            var types = (System.Collections.IEnumerable)typeof(BLReportBase).Assembly.GetType(quickSeats + "QuickSeatBlockTypes", true)
                .GetMethod("GetQuickSeatUiTypes").Invoke(null, new object[] { kinds });
            // Traced in order: DirectLink gives DirectLink, WindfallList gives GamesList,
            // PokerBoostSmartTile gives SeatingWizard, and TableList gives GamesList again, which
            // is dropped as already present.
            Assert.Equal("DirectLink,GamesList,SeatingWizard", string.Join(",", types.Cast<object>()));
        }
    }
}
