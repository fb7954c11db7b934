/*
 * Drives internal contest-settings types of the reports assembly through reflection. It covers
 * converters between leaderboard-constant ids and enum values, the content editor's view model,
 * and the parameters converter for mission-based contests. The Create, Call, Get and Set helpers
 * wrap the reflection calls. Call unwraps TargetInvocationException, so Assert.Throws sees the
 * real exception. Tests that need the session's constants log in first, then read them from
 * BLSessionData, which SessionDataCache returns for that server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Contests
{
    /// <summary>
    /// The contest settings' own rules: ids of the session's leaderboard constants turned into
    /// contest states and back, and the names and descriptions that the content editor keeps.
    /// </summary>
    public class ContestSettingsRulesTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Namespace prefix for the settings types; names are appended to it directly, so it has to
        /// end with a dot.
        /// </summary>
        private const string Settings = "Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.";
        /// <summary>
        /// Every type name is resolved in the assembly that defines BLConstants.
        /// </summary>
        private static readonly Assembly Reports = typeof(BLConstants).Assembly;

        private readonly GameServerFixture gameServer;

        public ContestSettingsRulesTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// NonPublic in the binding flags lets non-public constructors be found, and GetType with
        /// true throws on a misspelled name instead of returning null.
        /// </summary>
        private static object Create(string type, params object[] arguments) =>
            Activator.CreateInstance(Reports.GetType(type, true), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, arguments, null);

        /// <summary>
        /// The overload is chosen from the runtime type of each argument, so no argument may be
        /// null: its GetType call would throw before the method is found.
        /// </summary>
        private static object Call(object target, string method, params object[] arguments)
        {
            try
            {
                return target.GetType().GetMethod(method, arguments.Select(argument => argument.GetType()).ToArray()).Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                // Rethrowing the inner exception lets callers assert on the real exception type,
                // such as TorsatraException, rather than the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Get and Set reach public instance properties only.
        /// </summary>
        private static object Get(object target, string property) => target.GetType().GetProperty(property).GetValue(target);

        private static void Set(object target, string property, object value) => target.GetType().GetProperty(property).SetValue(target, value);

        /// <summary>
        /// Test ids are BLBaseGUIDs whose first part is 0, for example Id(4L) is (0, 4), and
        /// expected values are compared with them through Equals.
        /// </summary>
        private static BLBaseGUID Id(long value) => new BLBaseGUID(0L, value);

        [Fact]
        public async Task Ids_of_the_sessions_leaderboard_constants_become_contest_states_and_back()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // SessionDataCache exposes a public static Instance; its indexer, reached as the
            // property named Item, takes the server and returns that session's data.
            object cache = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache", true).GetProperty("Instance", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            BLConstants constants = ((BLSessionData)cache.GetType().GetProperty("Item").GetValue(cache, new object[] { server })).Constants;

            // Create is static, so it is invoked with a null target; the status guid in the
            // transport is resolved through the session's constants, and the test expects
            // Completed for it.
            object current = Reports.GetType(Settings + "Transport.CurrentContestTransportConverter", true).GetMethod("Create")
                .Invoke(null, new object[] { new TCurrentContest { guid = new TGuid { value = "9" }, name = "Spring", status = new TGuid { value = "1" } }, server });
            Assert.Equal("Completed", Get(current, "Status").ToString());
            Assert.Equal("Spring", Get(current, "Name"));

            // The converter is built over the session's LeaderboardTypes, so only ids found among
            // them can be turned into enum values.
            object types = Create(Settings + "ContestTypeEnumConverter", constants.LeaderboardTypes);
            object lottery = Call(types, "CreateEnum", Id(4L));
            Assert.Equal("Lottery", lottery.ToString());
            // CreateId must give back the very id that CreateEnum started from, which makes the
            // mapping a round trip.
            Assert.Equal(Id(4L), Call(types, "CreateId", lottery));
            // An id absent from the constants, here 99, raises TorsatraException, which Call has
            // unwrapped.
            Assert.Throws<TorsatraException>(() => Call(types, "CreateEnum", Id(99L)));

            object periods = Create(Settings + "Transport.ShowInactiveContestsPeriodTypeEnumConverter", constants.ShowInactiveContestsPeriod);
            Assert.Equal("Hours", Call(periods, "CreateEnum", Id(2L)).ToString());
            object statuses = Create(Settings + "Transport.ContestSettingStatusEnumConverter", constants.LeaderboardSettingsStatusIds);
            Assert.Equal("Disabled", Call(statuses, "CreateEnum", Id(2L)).ToString());
        }

        [Fact]
        public void Content_editor_fills_its_languages_and_saves_only_the_texts_written()
        {
            var english = new BLLanguage(new TLanguage { guid = new TGuid { value = "1" }, name = "English" });
            var german = new BLLanguage(new TLanguage { guid = new TGuid { value = "2" }, name = "German" });
            // The bean carries the languages, the default language and the server URL that the
            // editor reads during Init, so it is filled before Init is called.
            object bean = Create(Settings + "ContestSettingBean");
            Set(bean, "Languages", new Dictionary<BLBaseGUID, BLLanguage> { [english.Guid] = english, [german.Guid] = german });
            Set(bean, "DefaultLanguageId", english.Guid);
            Set(bean, "ServerUrl", "http://127.0.0.1/");
            object editor = Create(Settings + "View.ContestContentViewModel");
            Call(editor, "Init", bean);

            object setting = Create(Settings + "ContestSetting");
            // Id(3L) is not one of the bean's languages; its text Course is expected to vanish on
            // save, while the English and German names survive.
            Set(setting, "Names", new Dictionary<BLBaseGUID, string> { [english.Guid] = "Race", [german.Guid] = "Rennen", [Id(3L)] = "Course" });
            Set(setting, "Descriptions", new Dictionary<BLBaseGUID, string> { [english.Guid] = "<b>Win</b>" });
            Call(editor, "SetContent", setting);

            // Saving into a fresh ContestSetting means that whatever it holds afterwards was
            // written by the editor.
            object saved = Create(Settings + "ContestSetting");
            Call(editor, "Save", saved);
            var names = (IDictionary<BLBaseGUID, string>)Get(saved, "Names");
            var descriptions = (IDictionary<BLBaseGUID, string>)Get(saved, "Descriptions");
            // Sorting by value makes the check independent of dictionary order: Race and Rennen
            // stay, Course is gone.
            Assert.Equal(new[] { "Race", "Rennen" }, names.OrderBy(pair => pair.Value).Select(pair => pair.Value));
            Assert.Equal("<b>Win</b>", descriptions.Single(pair => pair.Key.Equals(english.Guid)).Value);
            // Only English got a description, so German must have no entry at all, not an empty
            // one.
            Assert.Single(descriptions);
        }

        [Fact]
        public async Task Mission_based_parameters_keep_each_missions_kind_and_are_renumbered_in_list_order()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            object cache = Reports.GetType("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache", true).GetProperty("Instance", BindingFlags.Static | BindingFlags.Public).GetValue(null);
            BLConstants constants = ((BLSessionData)cache.GetType().GetProperty("Item").GetValue(cache, new object[] { server })).Constants;
            var english = new TGuid { value = "1" };
            var prize = new TFlatAmountBonusSetting();
            // Mission numbers 7 and 2 are out of list order on purpose, to show that they are
            // replaced on the way back.
            var hands = new TPlayHandsMission
            {
                missionNumber = 7, missionPoints = new TDecimal { value = "2.5" }, maxHitsPerParticipant = 3, instantPrize = prize,
                names = new[] { new TLocalizedString { language = english, value = "Play" } },
                descriptions = new[] { new TLocalizedString { language = english, value = "Play 10 hands" } }
            };
            var lobby = new TEnterLobbyMission { missionNumber = 2, names = new[] { new TLocalizedString { language = english, value = "Visit" } } };
            // GetParameters and CreateTransport are static methods of the same converter and are
            // invoked with a null target.
            MethodInfo load = Reports.GetType(Settings + "Transport.ContestSettingParametersTransportConverter", true).GetMethod("GetParameters");
            MethodInfo save = load.DeclaringType.GetMethod("CreateTransport");

            object parameters = load.Invoke(null, new object[] { new TContestSettingsWizard { parameters = new TMbParameters { hideLeaderboard = true, missions = new TAbstractMission[] { hands, lobby } } }, server });
            // CreateTransport needs the session's constants, since each mission's type id is taken
            // from them rather than from the incoming transport.
            var sent = (TMbParameters)save.Invoke(null, new[] { parameters, constants });

            Assert.True(sent.hideLeaderboard);
            var handsSent = Assert.IsType<TPlayHandsMission>(sent.missions[0]);
            var lobbySent = Assert.IsType<TEnterLobbyMission>(sent.missions[1]);
            // Numbers are reassigned from 0 in list order, so 7 becomes 0 and 2 becomes 1.
            Assert.Equal(new[] { 0, 1 }, new[] { handsSent.missionNumber, lobbySent.missionNumber });
            // Each mission keeps its kind, and its type id is set to the constant for that kind: 9
            // for play-hands, 3 for enter-lobby.
            Assert.Equal(new[] { Id(9L), Id(3L) }, new[] { handsSent.missionType.GetBaseGUID(), lobbySent.missionType.GetBaseGUID() });
            Assert.Equal(2.5m, handsSent.missionPoints.GetDecimal());
            Assert.Equal(3, handsSent.maxHitsPerParticipant);
            // Assert.Same shows the prize object is passed through as the same instance.
            Assert.Same(prize, handsSent.instantPrize);
            Assert.Equal(new[] { "Play", "Play 10 hands" }, new[] { Assert.Single(handsSent.names).value, Assert.Single(handsSent.descriptions).value });
            // Fields the lobby mission never had stay null in the transport instead of becoming
            // empty values.
            Assert.Null(lobbySent.descriptions);
            Assert.Null(lobbySent.instantPrize);

            // A bare TAbstractMission has no kind the converter knows.
            var unknown = new TContestSettingsWizard { parameters = new TMbParameters { missions = new[] { new TAbstractMission() } } };
            // The method is invoked straight through MethodInfo, not through Call, so the
            // TorsatraException arrives wrapped in TargetInvocationException.
            Assert.IsType<TorsatraException>(Assert.Throws<TargetInvocationException>(() => load.Invoke(null, new object[] { unknown, server })).InnerException);
        }
    }
}
