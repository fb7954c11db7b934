/*
 * Drives the poker timeouts window through its view model, built by reflection from the pieces its
 * action uses. These are a repository and service over the logged-in server, the shared
 * dictionaries, and the date period ids from the server's session data cache. OpenWindow completes
 * Load before any value is read. Tests then read or set bound properties by name, validate single
 * properties, or run SaveCommand and wait for Saved. The fixture's timeouts record is shared, so a
 * saved change stays for later openings and tests, and the no-reminder test restores the record in
 * finally.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The poker timeouts window, through its view model built as its action builds it, against
    /// the server stand-in (its data file holds one timeouts record: buy chips in 30 s, kick out
    /// after 10 minutes and 20 hands, ticket reminder 3 days before).
    /// </summary>
    public class PokerTimeoutsSettingsTests : IClassFixture<GameServerFixture>
    {
        private const string Timeouts = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.";
        private readonly GameServerFixture gameServer;

        public PokerTimeoutsSettingsTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Resolves a type under the Timeouts namespace and calls its constructor, including
        /// non-public ones, with the given arguments.
        /// </summary>
        private static object Create(string typeName, params object[] args) =>
            Activator.CreateInstance(typeof(BLReportBase).Assembly.GetType(Timeouts + typeName, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);

        private async Task<AsyncSaveViewModel> OpenWindow()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // SessionDataCache exposes a static Instance indexed by server. The indexer, reflected
            // as Item, gives that server's session data, whose constants hold the date period ids
            // the service needs.
            var cache = typeof(BLReportBase).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache").GetProperty("Instance").GetValue(null);
            object sessionData = cache.GetType().GetProperty("Item").GetValue(cache, new object[] { server });
            object service = Create("TimeoutsSettingsService", Create("TimeoutsSettingsRepository", server), AllDictionaries.Instance,
                Get(Get(sessionData, "Constants"), "DatePeriodIds"), server);
            // The view model takes the service, the feature manager and the server, in that order.
            var viewModel = (AsyncSaveViewModel)Create("PokerTimeoutsSettingsViewModel", service, FeatureManager.Instance, server);
            // Values are read only after Load has fetched the stored settings.
            await ((IAsyncLoadViewModel)viewModel).Load();
            return viewModel;
        }

        private static object Get(object owner, string property) => owner.GetType().GetProperty(property).GetValue(owner);

        private static void Set(object owner, string property, object value) => owner.GetType().GetProperty(property).SetValue(owner, value);

        [Fact]
        public async Task Window_shows_the_stored_timeouts_and_saves_what_the_user_changed()
        {
            AsyncSaveViewModel window = await OpenWindow();
            // Values follow the stored record: 30 seconds to buy chips, kicking out on with 10,
            // and a reminder 3 periods ahead.
            Assert.Equal(30, Get(window, "TimeToBuyChips"));
            Assert.Equal(1.5m, Get(window, "DelayBetweenHands"));
            Assert.Equal(60, Get(window, "BuyInLimitPeriod"));
            Assert.True((bool)Get(window, "KickOutChecked"));
            Assert.Equal(10, Get(window, "KickInactivePlayersFromTableAfterTime"));
            Assert.False((bool)Get(window, "KickOutBoostChecked"));
            Assert.True((bool)Get(window, "SendNotification"));
            Assert.Equal(3, Get(window, "PeriodCount"));
            // Period types are sorted by name before comparing, so their order in the window's
            // list does not matter.
            Assert.Equal(new[] { "Days", "Weeks" }, ((IEnumerable)Get(window, "PeriodTypes")).Cast<object>().Select(item => item.ToString()).OrderBy(name => name));

            Set(window, "TimeToBuyChips", 45);
            Set(window, "KickOutChecked", false);
            Set(window, "SendNotification", false);
            // Saved passes the save outcome as a bool. Completing the task with it lets the test
            // await and check that outcome.
            var saved = new TaskCompletionSource<bool>();
            window.Saved += saved.SetResult;
            window.SaveCommand.Execute(null);
            Assert.True(await saved.Task);

            // A new view model loads from the server again, which shows the changes were stored
            // and not just kept in memory.
            AsyncSaveViewModel reopened = await OpenWindow();
            Assert.Equal(45, Get(reopened, "TimeToBuyChips"));
            Assert.False((bool)Get(reopened, "KickOutChecked"));
            // With kicking out off, the kick-out time reads back as 0. With notifications off, the
            // period count reads 1.
            Assert.Equal(0, Get(reopened, "KickInactivePlayersFromTableAfterTime"));
            Assert.False((bool)Get(reopened, "SendNotification"));
            Assert.Equal(1, Get(reopened, "PeriodCount"));
        }

        /// <summary>
        /// Settings stored with no ticket reminder, while ticket notifications are on, are saved.
        /// </summary>
        [Fact]
        public async Task Settings_stored_without_a_ticket_reminder_are_saved()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The stored record is fetched directly, its reminder cleared and written back, so the
            // window opens with ticket notifications on but no reminder.
            var stored = (TPokerTimeoutsSettings)(await SimplifiedServiceCall.CallAsync(MethodIdCM.GET_POKER_TIMEOUTS_SETTINGS, server, null, null)).Objects.Single();
            TTicketExpirationReminderConfig reminder = stored.ticketExpirationReminderConfig;
            stored.ticketExpirationReminderConfig = null;
            await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_POKER_TIMEOUTS_SETTINGS, server, new object[] { stored }, null);
            try
            {
                AsyncSaveViewModel window = await OpenWindow();
                bool? saved = null;
                // Saving can show a message box, answered OK. The UI thread is pumped until Saved
                // has set the answer.
                UiSteps.OnUiThread(() =>
                {
                    UiSteps.AnswerMessageBoxes(System.Windows.Forms.DialogResult.OK);
                    window.Saved += answer => saved = answer;
                    window.SaveCommand.Execute(null);
                    UiSteps.PumpUntil(() => saved != null);
                });
                Assert.True(saved);
            }
            finally
            {
                // Puts the reminder back even when an assertion failed, so later openings see the
                // original record.
                stored.ticketExpirationReminderConfig = reminder;
                await SimplifiedServiceCall.CallAsync(MethodIdCM.SET_POKER_TIMEOUTS_SETTINGS, server, new object[] { stored }, null);
            }
        }

        /// <summary>
        /// A zero is refused for a timing that is in use; the kick-out time only while kicking
        /// out is on.
        /// </summary>
        [Fact]
        public async Task Zero_timeouts_are_refused_only_for_the_options_in_use()
        {
            AsyncSaveViewModel window = await OpenWindow();
            // Validate checks one property by name and returns false while it holds an error.
            Set(window, "TimeToBuyChips", 0);
            Assert.False(window.Validate("TimeToBuyChips"));
            Set(window, "KickInactivePlayersFromTableAfterTime", 0);
            Assert.False(window.Validate("KickInactivePlayersFromTableAfterTime"));
            // Turning kicking out off makes the unchanged zero kick-out time valid.
            Set(window, "KickOutChecked", false);
            Assert.True(window.Validate("KickInactivePlayersFromTableAfterTime"));
        }
    }
}
