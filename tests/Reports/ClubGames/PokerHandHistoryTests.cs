/*
 * Builds the detailed hand history view model and the hand table cell view models by reflection
 * from the reports assembly. They are fed a logged-in server and hand-made transport objects. The
 * first test loads a table's hands, waits for the details of the first, selected hand, and checks
 * the list, the summary and the error. The second registers a raise action config in the session
 * cache, builds one table row of cells and checks how each kind of cell is shown.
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
using Com.Torsatra.ServiceManager.TransportLayer;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.ClubGames
{
    /// <summary>
    /// The poker hand history window of a table, through its view model, against the server
    /// stand-in (its data file holds hand 8001 of one hold'em table and hand 8102 of a boost pool
    /// table, both answered for any table, and no hand details).
    /// </summary>
    public class PokerHandHistoryTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Namespace prefix of the hand history types, joined with the rest of each type name.
        /// </summary>
        private const string HandsHistory = "Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.";
        private readonly GameServerFixture gameServer;

        public PokerHandHistoryTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        /// <summary>
        /// Creates a type from the reports assembly by full name, allowing non-public constructors.
        /// A wrong name throws, since GetType is told to, and args must match a constructor in
        /// count and order.
        /// </summary>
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
            // Constructor arguments in order: the Regular view mode, a loader for table 0x800 with
            // a null second argument, a session context, a setting opener, a bean and an explorer
            // opener. Each one that takes a server gets this one.
            object viewModel = Create(HandsHistory + "View.DetailedHandHistoryViewModel",
                Enum.Parse(typeof(BLReportBase).Assembly.GetType(HandsHistory + "View.ViewMode"), "Regular"),
                Create(HandsHistory + "Loader.TableHandHistoryLoader", new BLBaseGUID(0, 0x800), null, server),
                Create(common + "SessionContext", server), Create(common + "OpenSettingService", server),
                Create(HandsHistory + "BaseDetailedHandsHistoryBean"), Create(common + "OpenExplorerService", server));

            // LoadAsync fills Hands; the selected hand's details load through the separate
            // DetailsLoading task, which must finish before Summary and Error are read.
            await (Task)viewModel.GetType().GetMethod("LoadAsync").Invoke(viewModel, null);
            await (Task)Get(viewModel, "DetailsLoading");

            Assert.Equal(new[] { 8001L, 8102L }, ((IEnumerable)Get(viewModel, "Hands")).Cast<object>().Select(hand => (long)Get(hand, "HandNumber")));
            Assert.Equal(8001L, Get(Get(viewModel, "SelectedHand"), "HandNumber"));
            string description = (string)Get(Get(viewModel, "Summary"), "Description");
            Assert.StartsWith("<b>Holdem table 1</b> Texas Hold'em [1/2]", description);
            Assert.Contains("<b>#8001</b>", description);
            Assert.Equal("The server holds no details of hand #8001.", Get(viewModel, "Error"));
        }

        /// <summary>
        /// The cells of a hand's table: amounts in big blinds of the hand's blind, an action named
        /// by the session's configs, a result by its sign, and a player's actions in a round
        /// listing each name once.
        /// </summary>
        [Fact]
        public async Task Hand_table_cells_show_amounts_in_big_blinds_action_names_and_result_signs()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            // Example: 7.ToString("x32") gives 31 zeros followed by 7, the id string both action
            // cells carry and the config below is registered for.
            TGuid raise = new TGuid { value = 7.ToString("x32") };
            // The session data cache is a static instance indexed by server, so the config added
            // here is seen by every view built for this server.
            var sessionData = typeof(BLReportBase).Assembly.GetType("Com.Torsatra.ServiceManager.Reports.Common.SessionDataCache").GetProperty("Instance").GetValue(null);
            object data = sessionData.GetType().GetProperty("Item").GetValue(sessionData, new object[] { server });
            var configs = (IDictionary)Get(data, "HistoryActionTypes");
            // The config is keyed by BLBaseGUID(0, 7); IDictionary.Add throws if that key is
            // already present.
            configs.Add(new BLBaseGUID(0, 7), Create("Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLHandHistoryActionTypeConfig",
                new THandHistoryActionTypeConfig { guid = raise, displayName = "R", fullName = "Raise", aggressive = true }));
            // One row with three cells: a multi-row cell of two raises, a net result of -3 and a
            // plain text cell.
            var table = new TTable { rows = new TRows { rows = new[] { new TCell[]
            {
                new TMultiRowCell { subcells = new TCell[] {
                    new TActionCell { actionType = raise, amount = new TDecimal { value = "4" }, content = "r 4" },
                    new TActionCell { actionType = raise, amount = new TDecimal { value = "10" }, content = "r 10" } } },
                new TNetResultCell { amount = new TDecimal { value = "-3" } },
                new TCell { content = "text" }
            } } } };
            object factory = Create(HandsHistory + "View.Cells.CellViewModelFactory", Create("Com.Torsatra.ServiceManager.Reports.Common.SessionContext", server));
            // Example: with a blind of 2, raises of 4 and 10 become 2 and 5 big blinds.
            factory.GetType().GetProperty("Blind").SetValue(factory, 2m);
            object blTable = Create(HandsHistory + "Table.BLTable", table, server);
            // Each cell of the BLTable's first row goes through the factory's Create, and the
            // properties read below differ by cell kind.
            var cells = ((IEnumerable)((IList)Get(blTable, "Rows"))[0]).Cast<object>()
                .Select(cell => factory.GetType().GetMethod("Create").Invoke(factory, new[] { cell })).ToList();

            var actions = ((IEnumerable)Get(cells[0], "Subcells")).Cast<object>().ToList();
            Assert.Equal(new object[] { 2m, 5m }, actions.Select(action => Get(action, "AmountInBb")));
            Assert.True((bool)Get(actions[0], "Aggressive"));
            // Both raises share one action type, so its full name is listed once.
            Assert.Equal(new[] { "Raise" }, ((IEnumerable)Get(cells[0], "ActionNames")).Cast<object>().Select(name => (string)Get(name, "Full")));
            // A result below zero sets Negative and clears Positive; a zero result is not checked
            // here.
            Assert.True((bool)Get(cells[1], "Negative"));
            Assert.False((bool)Get(cells[1], "Positive"));
            Assert.Equal("text", Get(cells[2], "Content"));
        }
    }
}
