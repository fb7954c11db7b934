/*
 * Builds the editor's option view models by reflection, wires them to one DevExpress messenger per
 * test, and drives them as the window would. A setting is loaded into the options page, and the
 * game page's messages are sent by hand. The tests then check the options' enabled, checked and
 * read-only states, the attributes and values saved back, and each option's validation. Most
 * message effects are checked right after sending. The jackpot list comes from a server call and
 * is waited for with WaitUntil. An option checks its values only while it is checked, and an
 * unchecked one gives back null or zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The options of the table-group editor, built as PokerTableGroupActionLogic builds them (one
    /// messenger per editor), against the server stand-in (its data file holds the poker game
    /// "Texas Hold'em" and its active bad beat jackpot "Main BBJ"). The editor is a WPF window,
    /// which does not run here, so its view models are driven.
    /// </summary>
    public class PokerTableGroupOptionsTests : IClassFixture<GameServerFixture>
    {
        private const string Settings = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.";
        /// <summary>
        /// Prefix of the option view models, which sit under the editor's additional-options
        /// namespace.
        /// </summary>
        private const string Options = Settings + "View.AdditionalOptions.";
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Id of the jackpot that the options test expects to be offered, loaded and saved; the
        /// test names it Main BBJ.
        /// </summary>
        private static readonly BLBaseGUID MainBbj = new BLBaseGUID(0L, 0x861);
        /// <summary>
        /// Game type id sent with Texas Hold'em; the run-it-twice check lists it as the only type
        /// that runs it twice.
        /// </summary>
        private static readonly BLBaseGUID HoldemType = new BLBaseGUID(0L, 1L);
        private readonly GameServerFixture gameServer;
        /// <summary>
        /// A new instance per test gives each test its own messenger, as each editor has its own.
        /// </summary>
        private readonly IMessenger messenger = new Messenger();

        public PokerTableGroupOptionsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Names here must be full; the true argument throws on an unknown type.
        /// </summary>
        private static Type Type(string name) => typeof(BLReportBase).Assembly.GetType(name, true);

        private static object New(string name, params object[] args) => Activator.CreateInstance(Type(name), Members, null, args, null);

        private static object Get(object obj, string property) => obj.GetType().GetProperty(property, Members).GetValue(obj);

        private static void Set(object obj, string property, object value) => obj.GetType().GetProperty(property, Members).SetValue(obj, value);

        private static object Call(object obj, string method, params object[] args) => obj.GetType().GetMethod(method, Members).Invoke(obj, args);

        /// <summary>
        /// Parses a member of the editor's attribute enum by name; a name that is not a member
        /// throws.
        /// </summary>
        private static object Attribute(string name) => Enum.Parse(Type(Settings + "View.Common.PokerTableAttribute"), name);

        /// <summary>
        /// IMessenger.Send is generic, so its one-parameter overload is closed over the message's
        /// runtime type, and recipients get the message under its own type rather than as object.
        /// </summary>
        private void Send(object message) => typeof(IMessenger).GetMethods().Single(m => m.Name == "Send" && m.GetParameters().Length == 1)
            .MakeGenericMethod(message.GetType()).Invoke(messenger, new[] { message });

        /// <summary>
        /// Builds the message the game page sends when the chosen game changes, with the game's
        /// name and type id; the type id may be null.
        /// </summary>
        private void GameChanged(string gameName, BLBaseGUID gameType) => Send(New(Settings + "View.Common.Messages.GameChangedMessage", gameName, gameType));

        private void MetaTypeChanged(GameMetaType gameMetaType) => Send(New(Settings + "View.Common.Messages.GameMetaTypeChangedMessage", gameMetaType));

        private static bool Checked(object option) => (bool)Get(option, "OptionChecked");

        private static bool Enabled(object option) => (bool)Get(option, "OptionEnabled");

        /// <summary>
        /// Each error is turned into text, so the lists compare against plain strings.
        /// </summary>
        private static List<string> Errors(object viewModel, string property) =>
            ((BaseValidateViewModel)viewModel).GetValidationErrors(property).Select(error => error.Error.ToString()).ToList();

        /// <summary>
        /// The bad beat jackpot option as the action logic builds it for this server.
        /// </summary>
        private object BadBeatJackpot(IServer server)
        {
            // The session data cached for this server supplies the games configuration and the
            // constants the services are built from.
            object sessionData = Type("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache").GetProperty("Instance").GetValue(null);
            var data = (BLSessionData)sessionData.GetType().GetProperty("Item").GetValue(sessionData, new object[] { server });
            object features = New(Settings + "TableGroups.TableGroupFeatureManagerService", server);
            object gameService = New(Settings + "View.Game.GameService", server, features, data.GamesConfig.PokerGamesDictionary, data.Constants.PokerGameTypes, data.Constants.ClubGameTypes);
            Set(gameService, "GamesConfig", data.GamesConfig);
            // The game service offers only the poker meta type, as the game page's does.
            Set(gameService, "AvailableGameMetaTypes", new List<GameMetaType> { GameMetaType.Poker });
            // The jackpot service is given the jackpot status and type constants along with the
            // games configuration.
            object jackpotService = New(Settings + "TableGroups.JackpotService", server, data.GamesConfig, data.Constants.JackpotStatus, data.Constants.JackpotType);
            // The option gets the messenger, through which it hears game changes, and a navigation
            // service for its exclusion list.
            return New(Options + "BBJ.BadBeatJackpotAdditionalViewModel", messenger, features, jackpotService, gameService, New(Options + "BBJ.ExclusionList.BadBeatJackpotNavigationService", server));
        }

        /// <summary>
        /// Polls every 20 ms for up to ten seconds, then asserts once more, so a timeout fails the
        /// test instead of passing silently.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Thread.Sleep(20);
            }

            Assert.True(condition());
        }

        [Fact]
        public async Task Options_page_shows_the_setting_offers_the_games_jackpots_and_saves_what_the_user_chose()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            object badBeatJackpot = BadBeatJackpot(server);
            object anonymous = New(Options + "Anonymous.AnonymousAdditionalViewModel", messenger);
            object disconnection = New(Options + "Disconnection.DisconnectionAdditionalViewModel", messenger);
            object allInCashout = New(Options + "AllInCashout.AllInCashoutAdditionalViewModel", messenger, true);
            // The page receives the jackpot option and three attribute options; loading and saving
            // go through the page, which passes them on to each option.
            object page = New(Settings + "View.Additional.OptionsViewModel", messenger, badBeatJackpot, anonymous, disconnection, allInCashout);
            object selector = Get(badBeatJackpot, "BadBeatJackpotSingleSelectionViewModel");
            Assert.True((bool)Get(badBeatJackpot, "OptionVisible"));

            var names = new Dictionary<BLBaseGUID, string> { { new BLBaseGUID(0L, 1L), "Holdem 1/2" } };
            object setting = New(Settings + "TableGroups.PokerTableGroupSetting", names);
            // A List of the attribute enum is built at runtime, as SetPokerTableAttributes takes
            // that list type.
            var attributes = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(Attribute("Anonymous").GetType()));
            attributes.Add(Attribute("Anonymous"));
            attributes.Add(Attribute("AllInCashout"));
            // The setting carries Anonymous and AllInCashout, the MainBbj jackpot and a fee of 5;
            // SetSettings loads all of it into the options.
            Call(setting, "SetPokerTableAttributes", attributes);
            Set(setting, "JackpotId", MainBbj);
            Set(setting, "AllInCashoutFee", 5m);
            Call(page, "SetSettings", setting);
            Call(page, "SetEditMode");

            // The game page names the setting's game: its active jackpots are offered.
            GameChanged("Texas Hold'em", HoldemType);
            // Items fill in after the game change, from a server call, so the test waits for the
            // first one.
            WaitUntil(() => ((IEnumerable)Get(selector, "Items")).Cast<object>().Any());
            // The stand-in answers every jackpot it holds (a windfall's pot too), whatever the type asked.
            Assert.Contains("Main BBJ", ((IEnumerable)Get(selector, "Items")).Cast<object>().Select(item => item.ToString()));
            // The setting's jackpot is selected once it appears among the items.
            Assert.Equal(MainBbj, Get(selector, "SelectedKey"));
            Assert.True(Checked(badBeatJackpot) && Enabled(badBeatJackpot) && Checked(anonymous) && Checked(allInCashout));
            Assert.False(Checked(disconnection));
            // IsEditMode is true for an option the loaded setting had and false for one it lacked.
            Assert.True((bool)Get(anonymous, "IsEditMode"));
            Assert.False((bool)Get(disconnection, "IsEditMode"));

            Set(anonymous, "OptionChecked", false);
            Set(disconnection, "OptionChecked", true);
            Set(allInCashout, "AllInCashoutFee", 7m);
            // Unchecking Anonymous and checking Disconnection turns the attributes into
            // DisconnectionProtection then AllInCashout; the comparison depends on that order.
            Assert.Equal(new[] { Attribute("DisconnectionProtection"), Attribute("AllInCashout") }, ((IEnumerable)Call(page, "GetPokerTableAttributes")).Cast<object>());
            Call(page, "Save", setting);
            // Save writes the selected jackpot and the new fee of 7 back into the setting.
            Assert.Equal(MainBbj, Get(setting, "JackpotId"));
            Assert.Equal(7m, Get(setting, "AllInCashoutFee"));

            // An unchecked jackpot is saved as none; a game that is not poker takes no jackpot.
            Set(badBeatJackpot, "OptionChecked", false);
            Call(page, "Save", setting);
            Assert.Null(Get(setting, "JackpotId"));
            // The jackpot is checked again first, so the uncheck seen below comes from the game
            // change itself.
            Set(badBeatJackpot, "OptionChecked", true);
            GameChanged("Rummy", null);
            // Rummy is sent with a null type id; the option disables itself and, as the next check
            // shows, unchecks too.
            WaitUntil(() => !Enabled(badBeatJackpot));
            Assert.False(Checked(badBeatJackpot));

            // View mode makes the page and every option, including the jackpot selector,
            // read-only.
            Call(page, "SetViewMode");
            Assert.All(new[] { page, badBeatJackpot, selector, anonymous, disconnection, allInCashout }, viewModel => Assert.True(((BaseViewModel)viewModel).IsReadOnly));
        }

        [Fact]
        public void Options_that_depend_on_each_other_or_on_the_game_follow_through_the_editor_messenger()
        {
            // Type ids mapped to names; the tooltip builder names a game kind from this map.
            var gameTypes = new Dictionary<BLBaseGUID, string> { { HoldemType, "Hold'em" }, { new BLBaseGUID(0L, 2L), "Omaha" } };
            object tooltipBuilder = New(Options + "AdditionalOptionsTooltipBuilder", gameTypes);
            // Only Hold'em is given as a run-it-twice type, so Omaha disables the option and Texas
            // Hold'em enables it.
            object runItTwice = New(Options + "RunItTwice.RunItTwiceAdditionalViewModel", messenger, tooltipBuilder, (ICollection<BLBaseGUID>)new List<BLBaseGUID> { HoldemType });
            object flipout = New(Options + "Flipout.FlipoutViewModel", messenger);
            object allInOrFold = New(Options + "AllInOrFold.AllInOrFoldViewModel", messenger);
            object straddle = New(Options + "Straddle.StraddleAdditionalViewModel", messenger);
            object restraddle = New(Options + "Restraddle.RestraddleAdditionalViewModel", messenger);
            object anonymous = New(Options + "Anonymous.AnonymousAdditionalViewModel", messenger);
            object disconnection = New(Options + "Disconnection.DisconnectionAdditionalViewModel", messenger);
            object allInCashout = New(Options + "AllInCashout.AllInCashoutAdditionalViewModel", messenger, true);
            // The options page is built without a jackpot option and is never referenced again.
            New(Settings + "View.Additional.OptionsViewModel", messenger, null, anonymous, disconnection, allInCashout);

            // Run it twice: only for the kinds of game that run it twice, which its tooltip names.
            Assert.Equal("Run it twice is available for Hold'em NL/PL", Get(runItTwice, "DisabledOptionTooltip"));
            GameChanged("Omaha", new BLBaseGUID(0L, 2L));
            Assert.False(Enabled(runItTwice));
            GameChanged("Texas Hold'em", HoldemType);
            Assert.True(Enabled(runItTwice));

            // Flip-out and all-in-or-fold rule each other out.
            Set(flipout, "OptionChecked", true);
            Assert.False(Enabled(allInOrFold));
            Set(flipout, "OptionChecked", false);
            Set(allInOrFold, "OptionChecked", true);
            Assert.False(Enabled(flipout));
            // The game page rules all-in-or-fold out: it is unchecked, and flip-out is free again.
            Send(New(Settings + "View.Common.Messages.AllInOrFoldOptionEnabledMessage", false));
            Assert.False(Checked(allInOrFold) || Enabled(allInOrFold));
            Assert.True(Enabled(flipout));
            // The all-in cashout option is disabled by its own message, in the same way.
            Send(New(Settings + "View.Common.Messages.AllInCashoutOptionEnabledMessage", false));
            Assert.False(Enabled(allInCashout));

            // Restraddle only with straddle.
            Assert.False(Enabled(restraddle));
            Set(straddle, "OptionChecked", true);
            Set(restraddle, "OptionChecked", true);
            Set(straddle, "OptionChecked", false);
            Assert.False(Checked(restraddle) || Enabled(restraddle));

            // Anonymous and disconnection are cleared on a switch from Chinese poker to poker only.
            Set(anonymous, "OptionChecked", true);
            Set(disconnection, "OptionChecked", true);
            // The first Poker message sets the starting kind. Switching to Chinese poker keeps
            // both options checked, and only the switch back to poker clears them.
            MetaTypeChanged(GameMetaType.Poker);
            MetaTypeChanged(GameMetaType.ChinesePoker);
            Assert.True(Checked(anonymous) && Checked(disconnection));
            MetaTypeChanged(GameMetaType.Poker);
            Assert.False(Checked(anonymous) || Checked(disconnection));
        }

        [Fact]
        public async Task Checked_options_validate_their_values_and_unchecked_ones_save_none()
        {
            object allInCashout = New(Options + "AllInCashout.AllInCashoutAdditionalViewModel", messenger, true);
            // The fee is not checked while the option is unchecked, so 150 passes; once the option
            // is checked, 101 falls outside 0 to 100.
            Set(allInCashout, "AllInCashoutFee", 150m);
            Assert.Empty(Errors(allInCashout, "AllInCashoutFee"));
            Set(allInCashout, "OptionChecked", true);
            Set(allInCashout, "AllInCashoutFee", 101m);
            Assert.Equal(new[] { "All-in cashout must be between 0 and 100" }, Errors(allInCashout, "AllInCashoutFee"));

            object cap = New(Options + "Cap.CapAdditionalViewModel", messenger);
            // A zero cap loads as unchecked, and checking it with zero fails; after 40 is entered
            // and the option is unchecked, GetCap still returns 0.
            Call(cap, "SetCap", 0m);
            Assert.False(Checked(cap));
            Set(cap, "OptionChecked", true);
            Assert.Equal(new[] { "Cap must be greater than 0" }, Errors(cap, "Cap"));
            Set(cap, "Cap", 40m);
            Assert.Empty(Errors(cap, "Cap"));
            Set(cap, "OptionChecked", false);
            Assert.Equal(0m, Call(cap, "GetCap"));

            object ante = New(Options + "Ante.AnteAdditionalViewModel", messenger);
            // SetAnte takes the amount and whether the option is on, so true loads the ante as
            // checked.
            Call(ante, "SetAnte", 2m, true);
            Assert.True(Checked(ante));
            Set(ante, "Ante", -1m);
            Assert.Equal(new[] { "Ante must be greater than 0" }, Errors(ante, "Ante"));

            // The service is given a regular expression, 4 to 8 lowercase letters or digits, so ab
            // is too short and abcd1 fits.
            object passwordService = New("Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password.PasswordService", "[a-z0-9]{4,8}");
            object password = New(Options + "Password.PasswordAdditionalViewModel", messenger, passwordService);
            Set(password, "OptionChecked", true);
            // A checked password option with no password gets its own message, separate from the
            // rule check.
            Assert.Equal(new[] { "Enter a password." }, Errors(password, "Password"));
            Set(password, "Password", "ab");
            Assert.Equal(new[] { "The password does not follow the password rule." }, Errors(password, "Password"));
            Set(password, "Password", "abcd1");
            Assert.Empty(Errors(password, "Password"));
            Set(password, "OptionChecked", false);
            // Unchecked, the option gives back null, even though a valid password was entered.
            Assert.Null(Call(password, "GetPassword"));

            // A checked jackpot must be chosen.
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            object badBeatJackpot = BadBeatJackpot(server);
            object selector = Get(badBeatJackpot, "BadBeatJackpotSingleSelectionViewModel");
            Set(badBeatJackpot, "OptionChecked", true);
            // The missing choice is reported on the selector's SelectedKey and also fails the
            // option's own Validate; unchecking clears both.
            Assert.Equal(new[] { "Choose a bad beat jackpot" }, Errors(selector, "SelectedKey"));
            Assert.False(((BaseValidateViewModel)badBeatJackpot).Validate());
            Set(badBeatJackpot, "OptionChecked", false);
            Assert.Empty(Errors(selector, "SelectedKey"));
            Assert.True(((BaseValidateViewModel)badBeatJackpot).Validate());
        }
    }
}
