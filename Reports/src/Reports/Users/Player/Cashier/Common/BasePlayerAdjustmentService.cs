/*
 * Player version of BaseUserAdjustmentService. It turns the player list into a Guid-to-account map
 * for the base class. It loads balances and visible general wallets through a
 * PlayerCashierRepository created per instance. Subclasses choose which balance figure to show
 * through GetBalance.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common
{
    internal abstract class BasePlayerAdjustmentService : BaseUserAdjustmentService
    {
        protected readonly PlayerCashierRepository playerCashierRepository;

        protected BasePlayerAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server)
            : base(GetPlayers(players), server) =>
            playerCashierRepository = new PlayerCashierRepository(server);

        /// <summary>
        /// ToDictionary throws if two players share a Guid. Each Guid is cast to BLBaseGUID to
        /// match the key type.
        /// </summary>
        private static IDictionary<BLBaseGUID, string> GetPlayers(IReadOnlyList<BLPlayer> players) =>
            players.ToDictionary(pair => (BLBaseGUID)pair.Guid, pair => pair.Account);


        public override async Task<CallResult<Money?>> LoadUserBalanceWallets(BLBaseGUID walletId)
        {
            // Asks for the balance of one wallet across every user id known to the base service.
            var balance = await playerCashierRepository.LoadUserBalance(walletId, GetUserIds());
            Money? result = null;
            if (balance.IsLoaded)
            {
                // Uses only the first loaded object. First throws if IsLoaded is true but Objects
                // is empty.
                var playerBalance = balance.Objects.Cast<BLPlayerBalance>().First();
                result = GetBalance(playerBalance);
            }

            // When loading fails, the result is a false flag with a null balance.
            return new CallResult<Money?>(balance.IsLoaded, result);
        }

        /// <summary>
        /// Picks which figure from the loaded player balance becomes the reported balance.
        /// </summary>
        protected abstract Money GetBalance(BLPlayerBalance playerBalance);

        protected override Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId) =>
            playerCashierRepository.GetPlayerVisibleGeneralWallets(userId);
    }
}
