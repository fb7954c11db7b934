/*
 * Tests players' balance adjustments: the cash adjustment reached from the Player Explorer's
 * summary, its adjustments list, and the bonus and token-reset windows. The WPF windows are never
 * shown. ViewModel builds each action's logic class by reflection from the reports assembly and
 * calls its non-public CreateViewModel. The tests then load that view model, set its properties
 * and run its validation or save command as the window would. A save is confirmed through the
 * CloseRequested result and the adjustments report's RowsChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.Tests.Support;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.Reports.Users
{
    /// <summary>
    /// Balance adjustments of players, opened from the Player Explorer's summary; the adjustment
    /// window is WPF, so its view model is driven as the window would drive it.
    /// </summary>
    public class PlayerAdjustmentTests : IClassFixture<GameServerFixture>
    {
        /// <summary>
        /// Prefix of the logic classes' full names; ViewModel appends the rest, and the lookup
        /// throws if a class is not found under it.
        /// </summary>
        private const string Namespace = "Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.";
        private static readonly BLBaseGUID Carol = new BLBaseGUID(0L, 0xB51L);
        private static readonly BLBaseGUID Dave = new BLBaseGUID(0L, 0xB52L);

        private readonly GameServerFixture gameServer;

        public PlayerAdjustmentTests(GameServerFixture gameServer)
        {
            this.gameServer = gameServer;
        }

        [Fact]
        public async Task Cash_adjustment_shows_the_available_balance_saves_the_amount_and_reloads_the_players_adjustments()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            ExplorerContext explorer = await ControllersManager.Instance.OpenExplorer(
                ExplorerRegistry.Instance.GetExplorer("PlayerExplorer"), server, new BLGUID(Carol, server));
            // Taken right after opening, so the last registered controller is the explorer's
            // summary report.
            ReportContext summary = ControllersManager.Instance.Controllers.Last();
            BLBase carol = ReportSteps.PlayerSummaryRow(summary, server, Carol, "carol");
            summary.Select(new[] { carol });
            IAction cashAdjustment = summary.GetActions().OfType<IAction>().Single(action => action.GetCaption() == "Cash adjustment");
            Assert.Equal(ActionState.Enabled, summary.GetActionState(cashAdjustment));

            // Opened directly with carol's row as parent instead of through the explorer tree; its
            // transport filter must carry carol's id alone.
            var adjustments = new ReportGridContext(ExplorerRegistry.Instance.GetExplorer("PlayerExplorer").ReportTree.OfType<PlayerCashAdjustmentsDescriptor>().Single(), server, carol);
            Assert.Equal(Carol, new BLBaseGUID(((TPlayerAdjustmentListFilter)adjustments.GetTransportFilter()).idList.Single()));
            Assert.True((await adjustments.LoadAsync()).IsLoaded);
            Assert.Equal("Goodwill", adjustments.Columns.Single(c => c.Name == "Comment").GetValue(adjustments.Rows.Single()));

            // Two players: the wallets of the kind are offered, and the first player's balance shown.
            AsyncSaveViewModel viewModel = ViewModel("CashAdjustments.CashAdjustmentActionLogic", server, carol, ReportSteps.PlayerSummaryRow(summary, server, Dave, "dave"));
            await ((IAsyncLoadViewModel)viewModel).Load();
            // The view model above is built for carol and dave: names are joined with a comma and
            // a space, only Cash wallets are offered, and the balance shown is carol's, the first
            // row's.
            Assert.Equal("carol, dave", Get(viewModel, "UserNames"));
            Assert.Equal("Cash", ((IEnumerable)Get(viewModel, "Wallets")).Cast<BLWalletType>().Single().Name);
            // Balance is a nullable Money, so its Value is read before the inner amount.
            Assert.Equal(70m, ((Money?)Get(viewModel, "Balance")).Value.Value);

            var reloaded = new TaskCompletionSource<bool>();
            adjustments.RowsChanged += (sender, e) => reloaded.TrySetResult(true);
            var closed = new TaskCompletionSource<bool?>();
            viewModel.CloseRequested += result => closed.TrySetResult(result);
            // The amount is entered as text with a comma as decimal separator.
            viewModel.GetType().GetProperty("Amount").SetValue(viewModel, "12,50");
            viewModel.GetType().GetProperty("Comment").SetValue(viewModel, "Bonus refund");
            viewModel.SaveCommand.Execute(null);

            // Each wait is capped at ten seconds; on timeout WhenAny returns the delay task, so
            // Assert.Same fails.
            Assert.Same(closed.Task, await Task.WhenAny(closed.Task, Task.Delay(10000)));
            // The view model must ask to close with a true result.
            Assert.True(closed.Task.Result);
            Assert.Same(reloaded.Task, await Task.WhenAny(reloaded.Task, Task.Delay(10000)));
            ControllersManager.Instance.CloseExplorer(explorer);
            adjustments.Dispose();
            await ServerManager.Instance.Logout(server);
        }

        [Fact]
        public async Task Amount_must_match_the_currency_mask_and_a_reset_without_a_wallet_of_its_kind_cannot_be_saved()
        {
            IServer server = await ServerManager.Instance.Login(gameServer.Url, GameServerFixture.AdminLogin, GameServerFixture.AdminPassword);
            var summary = new ReportGridContext(new PlayerSummaryInfoDescriptor(), server);
            BLBase carol = ReportSteps.PlayerSummaryRow(summary, server, Carol, "carol");

            AsyncSaveViewModel bonus = ViewModel("BonusAdjustment.BonusAdjustmentActionLogic", server, carol, ReportSteps.PlayerSummaryRow(summary, server, Dave, "dave"));
            await ((IAsyncLoadViewModel)bonus).Load();
            Assert.Equal(15m, ((Money?)Get(bonus, "Balance")).Value.Value);
            // Null, letters and "1.234" must fail the currency mask, while "-5,5" and "40" pass.
            foreach (var (amount, valid) in new[] { (null, false), ("abc", false), ("1.234", false), ("-5,5", true), ("40", true) })
            {
                bonus.GetType().GetProperty("Amount").SetValue(bonus, amount);
                Assert.Equal(valid, bonus.Validate("Amount"));
            }

            // The server's only cash wallet cannot be reset: no wallet is internal and resettable.
            AsyncSaveViewModel reset = ViewModel("ResetBalance.Tokens.ResetPlayerTokensBalanceActionLogic", server, carol);
            // This view model is built for carol alone.
            await ((IAsyncLoadViewModel)reset).Load();
            // With no wallet to reset, NoWallets is set and the wallet picker hidden, so
            // validation fails on Wallet even with an amount of 0.
            Assert.True((bool)Get(reset, "NoWallets"));
            Assert.False((bool)Get(reset, "ShowWallets"));
            reset.GetType().GetProperty("Amount").SetValue(reset, "0");
            Assert.False(reset.Validate());
            Assert.Equal("No wallets available to reset cash balance", reset.GetValidationErrors("Wallet").Single().Error);
            summary.Dispose();
            await ServerManager.Instance.Logout(server);
        }

        /// <summary>
        /// The view model that the action's logic gives the adjustment window, for the rows' players.
        /// </summary>
        private static AsyncSaveViewModel ViewModel(string logic, IServer server, params BLBase[] rows)
        {
            // Passing true makes GetType throw when the class is absent instead of returning null.
            Type logicType = typeof(BLReportBase).Assembly.GetType(Namespace + logic, true);
            object[] players = rows.Select(row => row.GetType().GetProperty("Player").GetValue(row)).ToArray();
            // The logic's constructor takes a typed list, so a List of the first player's runtime
            // type is built; at least one row is needed, and every player must fit that type.
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(players[0].GetType()));
            foreach (object player in players)
                list.Add(player);
            object actionLogic = Activator.CreateInstance(logicType, list, server);
            // CreateViewModel is non-public, hence BindingFlags.NonPublic, and takes no arguments.
            return (AsyncSaveViewModel)logicType.GetMethod("CreateViewModel", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(actionLogic, null);
        }

        /// <summary>
        /// Reads a public property by name and throws if none has that name.
        /// </summary>
        private static object Get(object viewModel, string property)
        {
            return viewModel.GetType().GetProperty(property).GetValue(viewModel);
        }
    }
}
