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
    /// The poker hand history window of a table, through its view model, against the server
    /// stand-in (its data file holds hand 8001 of one hold'em table and no hand details).
    /// </summary>
    public class PokerHandHistoryTests : IClassFixture<GameServerFixture>
    {
        private const string HandsHistory = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.";
        private readonly GameServerFixture gameServer;

        public PokerHandHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        private static object Create(string typeName, params object[] args)
        {
            return Activator.CreateInstance(typeof(BLReportBase).Assembly.GetType(typeName, true),
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
        }

        private static object Get(object owner, string property)
        {
            return owner.GetType().GetProperty(property).GetValue(owner);
        }

        [Fact]
        public async Task Window_lists_the_table_hands_and_describes_the_selected_one()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            const string common = "Com.Torsatra.ServiceManager.Reports.Common.";
            object viewModel = Create(HandsHistory + "View.DetailedHandHistoryViewModel",
                Enum.Parse(typeof(BLReportBase).Assembly.GetType(HandsHistory + "View.ViewMode"), "Regular"),
                Create(HandsHistory + "Loader.TableHandHistoryLoader", new BLBaseGUID(0, 0x800), null, server),
                Create(common + "SessionContext", server), Create(common + "OpenSettingService", server),
                Create(HandsHistory + "BaseDetailedHandsHistoryBean"), Create(common + "OpenExplorerService", server));

            await (Task)viewModel.GetType().GetMethod("LoadAsync").Invoke(viewModel, null);
            await (Task)Get(viewModel, "DetailsLoading");

            Assert.Equal(new[] { 8001L }, ((IEnumerable)Get(viewModel, "Hands")).Cast<object>().Select(hand => (long)Get(hand, "HandNumber")));
            Assert.Equal(8001L, Get(Get(viewModel, "SelectedHand"), "HandNumber"));
            string description = (string)Get(Get(viewModel, "Summary"), "Description");
            Assert.StartsWith("<b>Holdem table 1</b> Texas Hold'em [1/2]", description);
            Assert.Contains("<b>#8001</b>", description);
            Assert.Equal("The server holds no details of hand #8001.", Get(viewModel, "Error"));
        }
    }
}
