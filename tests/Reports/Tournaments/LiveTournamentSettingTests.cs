/*
 * Drives the live tournament setting editor and the enable window without opening a window. The
 * action logics and view models are reached by reflection, and type names are resolved in the
 * report assembly. Each test logs in as the fixture's administrator, builds a logic and fills its
 * bean and view model the way Show would. It then runs the logic's load call and the view model's
 * save on the UI thread, pumping messages until the save reports back or a message box appears.
 * Results are read back through a fresh open logic or from the server's list of settings.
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
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using NodaTime;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The live tournament setting editor (open, create, clone) and the enable window, through
    /// the view models built as their action logics build them (WPF windows do not open under
    /// Mono), against the server stand-in: its data file holds Riga Open, a new setting starting
    /// 2026-12-20 12:00 Europe/London, and Oslo Main Event, of a series and announced.
    /// </summary>
    public class LiveTournamentSettingTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Namespace prefix of the live tournament setting types; Type adds it to any name not
        /// starting with "Com.", so short names such as "View.LiveTournamentSettingViewModel"
        /// resolve under it.
        /// </summary>
        private const string Live = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.";
        /// <summary>
        /// Binding flags for every reflective lookup here, so non-public and static constructors,
        /// methods, properties and fields are reachable as well as public ones.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Ids of the two settings in the fixture's data; rows and stored records are looked up by
        /// these.
        /// </summary>
        private static readonly BLBaseGUID RigaOpen = new BLBaseGUID("00000000000000000000000000000361");
        private static readonly BLBaseGUID OsloMainEvent = new BLBaseGUID("00000000000000000000000000000362");
        /// <summary>
        /// One fixture instance is shared by all tests of this class, so a save made in one test
        /// can be seen by another.
        /// </summary>
        private readonly GameServerFixture gameServer;

        public LiveTournamentSettingTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Because throwOnError is true, a name that does not resolve in the assembly holding
        /// BLReportBase throws TypeLoadException at lookup rather than giving a null later.
        /// </summary>
        private static Type Type(string name) => typeof(BLReportBase).Assembly.GetType(name.StartsWith("Com.") ? name : Live + name, true);

        /// <summary>
        /// Passing Members lets a non-public constructor be chosen; the default binder matches the
        /// constructor to the arguments' runtime types, and a null argument matches any
        /// reference-typed parameter.
        /// </summary>
        private static object Create(string type, params object[] args) => Activator.CreateInstance(Type(type), Members, null, args, null);

        /// <summary>
        /// GetMethod by name alone throws AmbiguousMatchException for an overloaded name and
        /// returns null for a missing one, so Call suits unique names only; an exception inside the
        /// method arrives wrapped in TargetInvocationException.
        /// </summary>
        private static object Call(object owner, string method, params object[] args) => owner.GetType().GetMethod(method, Members).Invoke(owner, args);

        /// <summary>
        /// Tries a property first, then a field of the same name; null comes back both for a null
        /// value and for no such member, and the waits below use that null to mean a view model not
        /// filled yet.
        /// </summary>
        private static object Get(object owner, string name) =>
            owner.GetType().GetProperty(name, Members)?.GetValue(owner) ?? owner.GetType().GetField(name, Members)?.GetValue(owner);

        /// <summary>
        /// Same property-then-field order as Get, but a name matching neither fails with a
        /// NullReferenceException on the missing field instead of being ignored.
        /// </summary>
        private static void Set(object owner, string name, object value)
        {
            PropertyInfo property = owner.GetType().GetProperty(name, Members);
            if (property != null)
                property.SetValue(owner, value);
            else
                owner.GetType().GetField(name, Members).SetValue(owner, value);
        }

        /// <summary>
        /// Every test logs in afresh as the fixture's administrator at the fixture's address.
        /// </summary>
        private Task<IServer> Login() => ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);

        /// <summary>
        /// What the logic's Show does, but the window: the bean filled, the view model built.
        /// </summary>
        private static AsyncSaveViewModel Show(object logic, IServer server, string operation)
        {
            // The bean is the logic's own object, so the operation set on it and the view model
            // built over it stay shared with the logic.
            object bean = Get(logic, "bean");
            // The operation is parsed by name, such as "Edit", "Create" or "Clone", and set first
            // so Init runs with it already in the bean; a name not in the enum makes Enum.Parse
            // throw.
            Set(bean, "OperationType", Enum.Parse(Type("Com.Torsatra.ServiceManager.Reports.Common.GUI.OperationType"), operation));
            Call(logic, "Init");
            // The view model gets a new messenger of its own and a null second argument, over the
            // same bean the logic holds.
            var viewModel = (AsyncSaveViewModel)Create("View.LiveTournamentSettingViewModel", new DevExpress.Mvvm.Messenger(), null, bean);
            // Stored in the logic's viewModel field so later calls on the logic find the view
            // model that a real Show would have left there.
            Set(logic, "viewModel", viewModel);
            return viewModel;
        }

        /// <summary>
        /// As Create and Clone do: the type can change in the window.
        /// </summary>
        private static void WireTypeChange(object logic)
        {
            object bean = Get(logic, "bean");
            // TournamentTypeChanged is a public field of delegate type on the bean, so it is
            // looked up with GetField rather than as an event.
            FieldInfo typeChanged = bean.GetType().GetField("TournamentTypeChanged");
            // The delegate is made of the field's own type and bound to this logic instance;
            // CreateDelegate throws if the logic's method does not fit that delegate's signature.
            typeChanged.SetValue(bean, Delegate.CreateDelegate(typeChanged.FieldType, logic, logic.GetType().GetMethod("TournamentTypeChanged", Members)));
        }

        private static async Task<object> Load(IServer server, BLBaseGUID id)
        {
            // A logic with no captions is enough here, since only its load call is used.
            object logic = Create("OpenPokerLiveTournamentSettingActionLogic", server, null, null);
            // Call returns the started task as object; it is awaited as a plain Task because its
            // result type is known only at run time.
            var task = (Task)Call(logic, "LoadTournamentSetting", id);
            await task;
            // Result is read by reflection after the await, so the setting comes back without a
            // cast to its type.
            return Get(task, "Result");
        }

        private static bool SaveOnUiThread(AsyncSaveViewModel viewModel, List<string> messages = null)
        {
            // Stays null until Saved fires, so the wait can tell "no answer yet" apart from a
            // finished save.
            bool? saved = null;
            // Saved reports the outcome as a bool, true when the save went through.
            viewModel.Saved += result => saved = result;
            // From here on every message box is answered OK and its text collected in shown.
            List<string> shown = UiSteps.AnswerMessageBoxes(DialogResult.OK);
            viewModel.SaveCommand.Execute(null);
            // Pumps the UI thread until Saved fires or a message box has been shown; a save
            // refused with a message ends the wait with saved still null, which returns false.
            UiSteps.PumpUntil(() => saved != null || shown.Count > 0);
            messages?.AddRange(shown);
            // Only an explicit true from Saved counts; false and no event both give false.
            return saved == true;
        }

        [Fact]
        public async Task Enable_OnlyANewSetting_AtItsScheduledStart_InTheZoneChosen_RefusingATimeTheClockSkips()
        {
            IServer server = await Login();
            // The report is built straight from its descriptor and loaded once; its rows are the
            // objects that the actions and logics below receive.
            var report = new ReportGridContext(new LiveTournamentsDescriptor(), server);
            Assert.True((await report.LoadAsync()).IsLoaded);
            BLBase riga = report.Rows.Single(row => row.Guid.Equals(RigaOpen));
            BLBase oslo = report.Rows.Single(row => row.Guid.Equals(OsloMainEvent));
            // Actions are found by caption in the descriptor's action tree; Single fails the test
            // if a caption is missing or repeated.
            IAction enable = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Enable live tournament");
            IAction clone = report.Descriptor.ActionTree.OfType<IAction>().Single(action => action.GetCaption() == "Clone live tournament");
            // Action states depend on the selection, so each row is selected before its states are
            // read.
            report.Select(new[] { riga });
            Assert.Equal(ActionState.Enabled, report.GetActionState(enable));
            Assert.Equal(ActionState.Enabled, report.GetActionState(clone));
            report.Select(new[] { oslo });
            // Any state other than Enabled passes, so hidden and disabled both count as not
            // offered.
            Assert.NotEqual(ActionState.Enabled, report.GetActionState(enable));
            Assert.NotEqual(ActionState.Enabled, report.GetActionState(clone));

            // As the action builds them; the button leads to editing only a new setting of no series.
            object rigaSetting = Create("EnableLiveTournamentSettingActionLogic", server, riga, "New", "Edit poker tournament setting", "View poker tournament setting");
            // The rule is also checked on the setting logic itself, for each row, and not only
            // through the report's action state.
            Assert.True((bool)Call(rigaSetting, "EditSettingEnabled", riga));
            Assert.False((bool)Call(rigaSetting, "EditSettingEnabled", oslo));
            // The enable logic wraps the row and the setting logic built above, in the way the
            // action passes them.
            object logic = Create("EnableLiveTournamentActionLogic", riga, rigaSetting);
            // The enable service sits over a tournament repository for the same server; both are
            // named by full type name because they are outside the live tournament namespace.
            object service = Create("Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.EnableTounamentService",
                Create("Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.TournamentRepository", server));
            // The zones offered are UTC, then Europe/London; the window still preselects
            // Europe/London, the setting's own zone, not the first entry, as the asserts below
            // show.
            var viewModel = (AsyncSaveViewModel)Call(logic, "GetOnceTournamentViewModel", service, "Edit setting", new[] { "UTC", "Europe/London" });
            // Start time and zone live in a nested view model, reached by property name.
            object start = Get(viewModel, "StartDateTimeLiveTournamentViewModel");
            Assert.Equal(new LocalDateTime(2026, 12, 20, 12, 0), Get(start, "StartDateTime"));
            object zones = Get(start, "TimeZoneViewModel");
            Assert.Equal("Europe/London", Get(Get(zones, "SelectedTimeZoneItem"), "TimeZone").ToString());

            // Collects the object types that the service layer reports as changed, to show below
            // that only the accepted save announced a change.
            var changed = new List<Type>();
            EventHandler<ObjectsChangedEventArgs> onChanged = (sender, e) => changed.AddRange(e.Types);
            SimplifiedServiceCall.ObjectsChanged += onChanged;
            var messages = new List<string>();
            // Both saves run on the UI thread, because the save command and its message boxes need
            // its message loop.
            UiSteps.OnUiThread(() =>
            {
                // 01:30 on the last Sunday of March does not happen in London.
                Set(start, "StartDateTime", new LocalDateTime(2027, 3, 28, 1, 30));
                // The skipped time is refused: one message comes back and Saved never reports
                // true, so nothing is written.
                Assert.False(SaveOnUiThread(viewModel, messages));
                // A summer evening in London is valid; British Summer Time is UTC+1, so 19:00
                // local must leave as 19:00 with offset +01 rather than converted to UTC.
                Set(start, "StartDateTime", new LocalDateTime(2027, 7, 1, 19, 0));
                // Builds the arguments the save would send and turns them into the transport
                // object, to see exactly what reaches the server.
                var args = Call(viewModel, "GetLiveTournamentArgs");
                var transport = (Com.Torsatra.ServiceManager.TransportLayer.TEnableTournamentArgs)Call(args, "CreateTransport");
                // One start date in local time with its offset: 19:00:00+01 is the same instant as
                // 18:00 UTC.
                Assert.Equal("2027-07-01 19:00:00+01", Assert.Single(transport.startDates).value);
                Assert.Equal("Europe/London", transport.timeZone);
                // No message list is passed this time, so only success is checked.
                Assert.True(SaveOnUiThread(viewModel));
            });
            // The event is static, so the handler is removed before the checks rather than
            // outliving the test.
            SimplifiedServiceCall.ObjectsChanged -= onChanged;
            // The single message is the refusal of the skipped time, matched by substring.
            Assert.Contains("is invalid in time zone Europe/London", Assert.Single(messages));
            // Exactly one changed type, the report's target type, so the refused save raised no
            // change.
            Assert.Equal(report.Descriptor.TargetObjectType, Assert.Single(changed));
        }

        [Fact]
        public async Task Open_ANewSetting_ShowsItsValues_AndSavesWhatTheUserChanged()
        {
            IServer server = await Login();
            // Unlike the bare logics Load builds, this one carries the edit and view captions.
            object logic = Create("OpenPokerLiveTournamentSettingActionLogic", server, "Edit live tournament setting", "View live tournament setting");
            // The setting is loaded through a separate logic and handed to this one, so IsEditable
            // and the edit load both work on a copy read from the server.
            object setting = await Load(server, RigaOpen);
            // A new setting is editable, which the Edit operation below relies on.
            Assert.True((bool)Call(logic, "IsEditable", setting));
            AsyncSaveViewModel viewModel = Show(logic, server, "Edit");
            UiSteps.OnUiThread(() =>
            {
                // Load errors are answered OK and collected, so a failed load ends the wait
                // instead of hanging it.
                List<string> errors = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                // The load fills the view model asynchronously; Name stays null until it has
                // finished.
                Call(logic, "OnLoadEditTournamentSetting", setting);
                // Waits for either the filled name or a shown error, whichever comes first.
                UiSteps.PumpUntil(() => Get(viewModel, "Name") != null || errors.Count > 0);
                Assert.Empty(errors);
                Assert.Equal("Riga Open", Get(viewModel, "Name"));
                Assert.Equal(100m, Get(viewModel, "BuyIn"));
                // The game is read by its shown name from the nested games selector.
                Assert.Equal("Texas Hold'em", Get(Get(viewModel, "GamesSelector"), "SelectedGameName"));
                Set(viewModel, "Name", "Riga Open 2027");
                Set(viewModel, "BuyIn", 150m);
                // Only the local start time changes; the zone stays as loaded, and the read-back
                // below shows it was kept.
                Set(Get(viewModel, "StartDateTimeViewModel"), "StartDateTime", new LocalDateTime(2027, 1, 10, 19, 0));
                Assert.True(SaveOnUiThread(viewModel));
            });

            // Read back through a new load, so the checks see what the server stored and not the
            // view model's values.
            object saved = await Load(server, RigaOpen);
            // Captions is keyed by id; the setting holds exactly one caption, and it carries the
            // new name.
            Assert.Equal("Riga Open 2027", ((IDictionary<BLBaseGUID, string>)Get(saved, "Captions")).Values.Single());
            // The buy-in comes back as the Value of TotalCost.
            Assert.Equal(150m, Get(Get(saved, "TotalCost"), "Value"));
            // Editing leaves the status at Virgin.
            Assert.Equal("Virgin", Get(saved, "Status").ToString());
            object schedule = Get(saved, "Schedule");
            // StartDates is read through the non-generic IEnumerable because the schedule is
            // reached by reflection; it holds one date, the one entered.
            Assert.Equal(new LocalDateTime(2027, 1, 10, 19, 0), ((IEnumerable)Get(schedule, "StartDates")).Cast<object>().Single());
            Assert.Equal("Europe/London", Get(schedule, "TimeZone").ToString());
        }

        [Fact]
        public async Task CreateAndClone_SaveNewSettings_LeavingTheSourceAsItWas()
        {
            IServer server = await Login();
            // Two bare logics, one per window, since each holds its own bean and view model.
            object created = Create("OpenPokerLiveTournamentSettingActionLogic", server, null, null);
            object cloned = Create("OpenPokerLiveTournamentSettingActionLogic", server, null, null);
            UiSteps.OnUiThread(() =>
            {
                // Create: a poker setting in the default wallet, its first game chosen.
                WireTypeChange(created);
                // One error list serves both windows, so the Assert.Empty after the clone also
                // covers the create.
                List<string> errors = UiSteps.AnswerMessageBoxes(DialogResult.OK);
                // Show comes after WireTypeChange, so the bean already carries the handler when
                // Init runs.
                AsyncSaveViewModel create = Show(created, server, "Create");
                // The create load fills the window asynchronously; GamesSelector stays null until
                // it has.
                Call(created, "LoadDataWhenCreate");
                UiSteps.PumpUntil(() => Get(create, "GamesSelector") != null || errors.Count > 0);
                // With no choice made, the first game is selected.
                Assert.Equal("Texas Hold'em", Get(Get(create, "GamesSelector"), "SelectedGameName"));
                Set(create, "Name", "Tallinn Cup");
                Set(create, "BuyIn", 50m);
                Assert.True(SaveOnUiThread(create));

                // Clone: the source's values under no id.
                WireTypeChange(cloned);
                AsyncSaveViewModel clone = Show(cloned, server, "Clone");
                // Only the name is changed before saving, so the clone's other values stay the
                // source's; the game name is checked below.
                Call(cloned, "LoadCloneTournamentSettingData", RigaOpen);
                // Same wait as for create: the filled name or an error.
                UiSteps.PumpUntil(() => Get(clone, "Name") != null || errors.Count > 0);
                Assert.Empty(errors);
                Set(clone, "Name", "Riga Open, second day");
                Assert.True(SaveOnUiThread(clone));
            });

            // Reads every poker tournament setting with an empty filter straight through the
            // service call, so both new records are seen as stored.
            var all = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS, server,
                new object[] { new Com.Torsatra.ServiceManager.TransportLayer.TPokerTournamentSettingsFilter() },
                (IReadOnlyList<Type>)null);
            // Keyed by each setting's single caption; a setting with zero or several captions, or
            // two settings sharing a name, makes Single or ToDictionary throw.
            var names = all.Objects.Cast<Com.Torsatra.ServiceManager.TransportLayer.TAbstractTournamentSettings>()
                .ToDictionary(setting => setting.captions.Single().value);
            // The cost travels as text inside nested value wrappers, so a buy-in of 50 reads back
            // as the string "50".
            Assert.Equal("50", names["Tallinn Cup"].totalCost.value.value);
            object source = await Load(server, RigaOpen);
            // The clone kept the source's game.
            Assert.Equal(Get(source, "GameName"), names["Riga Open, second day"].gameName);
            // The source's captions are unchanged by the clone's new name.
            Assert.DoesNotContain("Riga Open, second day", ((IDictionary<BLBaseGUID, string>)Get(source, "Captions")).Values);
        }
    }
}
