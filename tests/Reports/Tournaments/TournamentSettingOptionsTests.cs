/*
 * Drives the boost and kick-out-inactive-players option view models of the poker tournament
 * settings editor entirely through reflection, since their types are reached by full name in the
 * reports assembly. Each test builds a settings bean and a BLPokerTournamentSettings, loads a view
 * model from the bean and hands it the setting. It then publishes editor messages on one shared
 * DevExpress messenger and reads back the option's visible, enabled and checked state. Saving is
 * checked on the setting's property or on the transport object its CreateTransport builds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.TransportLayer;
using DevExpress.Mvvm;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Tournaments
{
    /// <summary>
    /// The general options of the poker tournament settings editor (boost, kicking out inactive
    /// players) as the editor drives them: the editor's messages (game chosen, buy-in changed,
    /// excluding options checked) decide whether each is shown and can be checked, and saving
    /// writes the check to the setting that is sent to the server.
    /// </summary>
    public class TournamentSettingOptionsTests
    {
        /// <summary>
        /// Prefix that Type puts before every short name; with General appended it also gives the
        /// full names of the editor's message types.
        /// </summary>
        private const string Tournaments = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.";
        private const string General = "Common.Tournament.Settings.View.General.";
        /// <summary>
        /// Instance members, public and non-public, so the helpers below reach internal
        /// constructors, properties and methods as well as public ones.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own messenger, shared
        /// by every view model it builds and by Send.
        /// </summary>
        private readonly IMessenger messenger = new Messenger();
        /// <summary>
        /// OptionChecked of each BoostCheckedMessage seen on the messenger, in the order they were
        /// published.
        /// </summary>
        private readonly List<bool> boostMessages = new List<bool>();

        /// <summary>
        /// throwOnError is true, so a type that cannot be found fails the test at once instead of
        /// returning null.
        /// </summary>
        private static Type Type(string name) => typeof(BLReportBase).Assembly.GetType(Tournaments + name, true);

        /// <summary>
        /// Activator picks the constructor from the runtime types of args; a null argument matches
        /// any reference-type parameter.
        /// </summary>
        private static object New(string name, params object[] args) => Activator.CreateInstance(Type(name), Members, null, args, null);

        private static object Get(object obj, string property) => obj.GetType().GetProperty(property, Members).GetValue(obj);

        private static void Set(object obj, string property, object value) => obj.GetType().GetProperty(property, Members).SetValue(obj, value);

        private static void Call(object obj, string method, params object[] args) => obj.GetType().GetMethod(method, Members).Invoke(obj, args);

        /// <summary>
        /// IMessenger.Send is generic, so this takes its one-parameter overload and closes it over
        /// the message's runtime type, letting recipients registered for that concrete type receive
        /// it.
        /// </summary>
        private void Send(object message) => typeof(IMessenger).GetMethods().Single(m => m.Name == "Send" && m.GetParameters().Length == 1)
            .MakeGenericMethod(message.GetType()).Invoke(messenger, new[] { message });

        /// <summary>
        /// Enum.Parse turns the member name into the TournamentType value the message constructor
        /// expects, and throws on a name the enum lacks.
        /// </summary>
        private object GameChanged(string tournamentType, bool boost) => New(General + "Game.PokeGameChangedMessage", Enum.Parse(Type("Common.TournamentType"), tournamentType), boost);

        /// <summary>
        /// Every bean has the boost feature enabled, so only the operation type and the satellite
        /// flag differ between cases.
        /// </summary>
        private object Bean(OperationType operation, bool satellite = false)
        {
            object bean = New("Poker.Settings.Common.TournamentSettingsBean");
            Set(bean, "OperationType", operation);
            Set(bean, "BoostTournamentFeatureEnabled", true);
            Set(bean, "IsSatellite", satellite);
            return bean;
        }

        /// <summary>
        /// The setting is built with a null first argument and the Live member of TourneyTypes.
        /// </summary>
        private static object Setting() => New("Poker.Settings.Common.BLPokerTournamentSettings", null, Enum.Parse(typeof(BLReportBase).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes", true), "Live"));

        private object Boost(object bean)
        {
            // Every boost view model here is built on the same messenger, so it hears what Send
            // publishes.
            object boost = New("Poker.Settings.Common.View.General.Boost.BoostViewModel", messenger);
            // Load is called right after construction, before any setting or message reaches the
            // view model.
            Call(boost, "Load", bean);
            return boost;
        }

        [Fact]
        public void Boost_OnlyForABoostGame_GivesWayToMultiEntryAndShootout_AndIsWrittenToTheSetting()
        {
            // Registered before the view model exists, so checked messages published during
            // loading and every later step are recorded too.
            messenger.Register<object>(this, message =>
            {
                if (message.GetType().Name == "BoostCheckedMessage")
                    boostMessages.Add((bool)Get(message, "OptionChecked"));
            });
            object boost = Boost(Bean(OperationType.Create));
            // A boost view model loaded for a new setting is visible before any game has been
            // chosen.
            Assert.True((bool)Get(boost, "OptionVisible"));
            Send(GameChanged("Poker", false));
            // A poker game without boost leaves the option disabled; the same game with boost
            // enables it.
            Assert.False((bool)Get(boost, "OptionEnabled"));
            Send(GameChanged("Poker", true));
            Assert.True((bool)Get(boost, "OptionEnabled"));

            object setting = Setting();
            Set(setting, "BoostPoker", true);
            Call(boost, "SetTournamentSetting", setting);
            // A setting already holding boost comes in checked.
            Assert.True((bool)Get(boost, "OptionChecked"));
            Send(New(General + "Entries.MultiEntryCheckedMessage", true));
            // Checking multi-entry disables boost and also clears its check, so Save writes false
            // over the true set above.
            Assert.False((bool)Get(boost, "OptionEnabled"));
            Assert.False((bool)Get(boost, "OptionChecked"));
            Call(boost, "Save");
            Assert.False((bool)Get(setting, "BoostPoker"));

            Send(New(General + "Shootout.ShootoutCheckedMessage", false));
            // A shootout message carrying false enables boost again, and it may be checked once
            // more.
            Assert.True((bool)Get(boost, "OptionEnabled"));
            Set(boost, "OptionChecked", true);
            Call(boost, "Save");
            Assert.True(((TPokerTournamentSettings)Call2(setting, "CreateTransport")).boostPoker);
            // The option was reported checked, then unchecked, then checked again over the steps
            // above.
            Assert.Equal(new[] { true, false, true }, boostMessages);

            // Once saved, a setting takes boost only as a satellite not yet created on the server.
            Assert.False(BoostEnabledOn(Bean(OperationType.Edit, true), new BLGUID(new BLBaseGUID(0L, 9L))));
            // Cases traced: an edited satellite with a guid is disabled; without a guid it is
            // enabled; an edited non-satellite without a guid is disabled; a clone is enabled even
            // with a guid.
            Assert.True(BoostEnabledOn(Bean(OperationType.Edit, true), null));
            Assert.False(BoostEnabledOn(Bean(OperationType.Edit), null));
            Assert.True(BoostEnabledOn(Bean(OperationType.Clone), new BLGUID(new BLBaseGUID(0L, 9L))));
        }

        /// <summary>
        /// A fresh view model per case; the guid is put on the setting before SetTournamentSetting,
        /// and the boost game message comes last, so the result reflects the guid and the bean
        /// together.
        /// </summary>
        private bool BoostEnabledOn(object bean, BLGUID settingId)
        {
            object boost = Boost(bean);
            object setting = Setting();
            Set(setting, "Guid", settingId);
            Call(boost, "SetTournamentSetting", setting);
            Send(GameChanged("Poker", true));
            return (bool)Get(boost, "OptionEnabled");
        }

        /// <summary>
        /// Asks for the parameterless overload explicitly, so the lookup does not depend on how
        /// many overloads share the name.
        /// </summary>
        private static object Call2(object obj, string method) => obj.GetType().GetMethod(method, Members, null, System.Type.EmptyTypes, null).Invoke(obj, null);

        [Fact]
        public void KickInactivePlayers_ShownForPokerOnly_CheckedOnlyInAFreeroll_AndWrittenToTheSetting()
        {
            object kick = New("Poker.Settings.Common.View.General.KickInactivePlayers.KickInactivePlayersViewModel", messenger);
            Call(kick, "Load", Bean(OperationType.Create));
            // A non-poker game hides the option; choosing poker shows it again.
            Send(GameChanged("Chinese", false));
            Assert.False((bool)Get(kick, "OptionVisible"));
            Send(GameChanged("Poker", false));
            Assert.True((bool)Get(kick, "OptionVisible"));

            object setting = Setting();
            Set(setting, "KickOutInactivePlayers", true);
            Call(kick, "SetTournamentSetting", setting);
            // A buy-in message carrying false disables the option, and Save then writes false
            // although the setting came in with true.
            Send(New(General + "BuyIn.BuyInFeeChangedMessage", false));
            Assert.False((bool)Get(kick, "OptionEnabled"));
            Call(kick, "Save");
            Assert.False(((TPokerTournamentSettings)Call2(setting, "CreateTransport")).kickOutInactivePlayers);

            // A buy-in message carrying true enables it again, so checking it and saving writes
            // true.
            Send(New(General + "BuyIn.BuyInFeeChangedMessage", true));
            Set(kick, "OptionChecked", true);
            Call(kick, "Save");
            Assert.True(((TPokerTournamentSettings)Call2(setting, "CreateTransport")).kickOutInactivePlayers);
        }
    }
}
