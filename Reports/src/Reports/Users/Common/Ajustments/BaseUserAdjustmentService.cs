using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
    /// <summary>
    /// Loads and saves a balance adjustment of a fixed set of users (id to name): the wallets
    /// offered, the balance of the chosen wallet and the save call.
    /// </summary>
    internal abstract class BaseUserAdjustmentService
    {
        private readonly IDictionary<BLBaseGUID, string> users;

        protected readonly IServer server;

        protected readonly BLSessionData sessionData;

        protected ValidityData currencyMask = LocalValidityMasks.Currency;

        protected BaseUserAdjustmentService(IDictionary<BLBaseGUID, string> users, IServer server)
        {
            this.users = users;
            this.server = server;
            sessionData = SessionDataCache.Instance[server];
        }

        public string UserNames => string.Join(", ", users.Values);

        public ValidityData CurrencyMask => currencyMask;

        /// <summary>
        /// Whether the wallet is chosen among the user's own wallets; otherwise the wallets of the
        /// kind are offered and the first is taken.
        /// </summary>
        public virtual bool IsMultiWallets => true;

        /// <summary>
        /// The kinds of wallet that the adjustment may change.
        /// </summary>
        protected abstract WalletAttributes WalletAttributes { get; }

        protected IReadOnlyList<BLBaseGUID> GetUserIds() => users.Keys.ToList();

        /// <summary>
        /// The wallets of the kind; for a single user with several wallets, only those the server
        /// lists for the user, the preferred one first.
        /// </summary>
        public async Task<CallResult<IReadOnlyList<BLWalletType>>> LoadWallets()
        {
            IDictionary<BLBaseGUID, BLWalletType> walletTypes = sessionData.GetWalletTypes(WalletAttributes);
            if (!IsMultiWallets || users.Count != 1)
            {
                return new CallResult<IReadOnlyList<BLWalletType>>(walletTypes.Values.ToList());
            }

            AsyncCallEventArgs result = await LoadUserCashWallets(users.Keys.First());
            if (!result.IsLoaded)
            {
                return CallResult<IReadOnlyList<BLWalletType>>.Empty;
            }

            BLUserWallets userWallets = result.Objects.Cast<BLUserWallets>().FirstOrDefault();
            IReadOnlyList<BLBaseGUID> wallets = userWallets?.Wallets ?? new BLBaseGUID[0];
            return new CallResult<IReadOnlyList<BLWalletType>>(wallets.Where(walletTypes.ContainsKey)
                .OrderBy(wallet => wallet.Equals(userWallets.PreferredWallet) ? 0 : 1)
                .Select(wallet => walletTypes[wallet]).ToList());
        }

        public abstract Task<CallResult<Money?>> LoadUserBalanceWallets(BLBaseGUID walletId);

        /// <summary>
        /// True when the server took the adjustment.
        /// </summary>
        public async Task<bool> Save(Money amount, string comment)
        {
            return (await GetSaveTask(amount, comment)).IsLoaded;
        }

        protected abstract Task<AsyncCallEventArgs> LoadUserCashWallets(BLBaseGUID userId);

        protected abstract Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment);
    }
}
