/*
 * Drives the find-hand feature by reflection, reaching its repository and view model types in the
 * reports assembly by full name. The repository is first queried directly for hand 9001 of
 * tournament 0x101. A view model for tournament 0x102 is then built from the same repository and a
 * detailed hand history service. Its Find method runs twice, once with no hand number and once
 * with 9001, and the message it sets is checked each time.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Tests.Support;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The find-hand window of a tournament, through its view model and repository, against the
    /// server stand-in (its data file holds hand 9001 of the tournament 0x101 and none of 0x102).
    /// </summary>
    public class FindHandTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Namespace prefix of the find-hand types; Type appends the class name to it.
        /// </summary>
        private const string FindHand = "Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand.";
        private readonly GameServerFixture gameServer;

        public FindHandTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Looks a type up in the assembly that holds BLReportBase; the true argument makes a wrong
        /// name throw instead of returning null.
        /// </summary>
        private static Type Type(string name) => typeof(BLReportBase).Assembly.GetType(name, true);

        private static object Get(object owner, string property) => owner.GetType().GetProperty(property).GetValue(owner);

        [Fact]
        public async Task Search_finds_the_tournament_hands_and_says_when_none_has_the_number()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // The binding flags allow a non-public constructor; the server is its only argument.
            object repository = Activator.CreateInstance(Type(FindHand + "FindHandRepository"), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { server }, null);
            // Invoke returns the method's task untyped, so it is awaited as Task and its Result is
            // read through reflection afterwards.
            var found = (Task)repository.GetType().GetMethod("SearchTournamentHands").Invoke(repository, new object[] { new BLBaseGUID(0, 0x101), 9001L });
            await found;
            Assert.Equal(new[] { 9001L }, ((IEnumerable)Get(found, "Result")).Cast<object>().Select(hand => (long)Get(hand, "Number")));

            object handService = Activator.CreateInstance(Type("Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.DetailedHandHistoryService"), server);
            // FindInTournament is static, hence the null target; it takes the tournament id, its
            // name, the repository and the hand service.
            object window = Type(FindHand + "FindHandViewModel").GetMethod("FindInTournament")
                .Invoke(null, new[] { new BLBaseGUID(0, 0x102), "Nightly Turbo", repository, handService });
            Assert.Equal("Find hand in Nightly Turbo", Get(window, "Title"));
            // HandNumber is still unset here, so this first Find yields the prompt asked for
            // below.
            await (Task)window.GetType().GetMethod("Find").Invoke(window, null);
            Assert.Equal("Enter the hand number.", Get(window, "Message"));
            window.GetType().GetProperty("HandNumber").SetValue(window, 9001L);
            await (Task)window.GetType().GetMethod("Find").Invoke(window, null);
            Assert.Equal("Hand #9001 is not found.", Get(window, "Message"));
        }
    }
}
