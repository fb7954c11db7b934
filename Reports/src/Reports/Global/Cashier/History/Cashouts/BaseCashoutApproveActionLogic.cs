/*
 * Drives the cashout approval dialog for one user: it fills a shared CashoutBean, opens
 * CashoutApproveForm over it, and reacts to the form through delegates stored in the bean. Loading
 * runs as a chain: Call either loads the user's wallets (compulsory cashout) or goes straight to
 * LoadMeans; a wallets result leads to LoadMeans, a means result leads to LoadBalance, and each
 * step reports success to the form through the bean's On* callbacks. Subclasses supply the actual
 * loads and saves through the abstract and virtual hooks and feed results back through the
 * protected completion handlers. Amounts are converted between the wallet currency and each
 * payment mean's currency with the loaded exchange rates.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    internal abstract class BaseCashoutApproveActionLogic
    {
        /// <summary>
        /// Shared with CashoutApproveForm: it carries the shown data and the callbacks in both
        /// directions, and each load result is written here before the matching On* callback fires.
        /// </summary>
        protected readonly CashoutBean bean;

        protected readonly BLBaseGUID userId;
        protected readonly IServer server;

        /// <summary>
        /// Working wallet for all amounts; starts as the amount's wallet, is replaced by the
        /// preferred wallet after a wallets load and by the user's choice in WalletChanged.
        /// </summary>
        protected BLBaseGUID walletId;

        /// <summary>
        /// Currency id to rate, built by the means load; left unset when that load returns no
        /// rates, in which case ConvertCurrencyAmount only succeeds for equal currencies or a null
        /// target.
        /// </summary>
        private IDictionary<BLBaseGUID, BLCurrencyExchangeRate> exchangesDictionary;

        /// <summary>
        /// Per-wallet totals from the means load, converted and summed by UpdateTotalWithdrawals.
        /// </summary>
        private List<Money> totalWithdrawals;

        private readonly BLSessionData sessionData;
        private readonly BLConstants constants;

        /// <summary>
        /// Starts the payment means load for walletId; UserMeansLoadingCompleted is the handler
        /// written to take its result.
        /// </summary>
        protected abstract void LoadMeans();

        /// <summary>
        /// Compulsory cashout: no amount is known, so it starts from Money.ZERO with no comment,
        /// and the wallet is picked later from the user's wallets.
        /// </summary>
        protected BaseCashoutApproveActionLogic(BLBaseGUID userType, BLBaseGUID userId, string login, string fullName,
            BLBaseGUID status, IServer server, IReadOnlyList<PlayerAttribute> playerAttributes)
            : this(userType, userId, login, fullName, status, Money.ZERO, null, server, CashoutBean.CashoutOperationType.CompulsoryCashout, playerAttributes)
        {
        }

        /// <summary>
        /// Regular cashout of a given amount for an existing user, keeping the user's comment.
        /// </summary>
        protected BaseCashoutApproveActionLogic(BLUser user, Money amount, string comment, IServer server, IReadOnlyList<PlayerAttribute> playerAttributes)
            : this(user.UserType, user.Guid, user.Name, user.FullName, user.Status, amount, comment, server, CashoutBean.CashoutOperationType.Cashout, playerAttributes)
        {
        }

        /// <summary>
        /// Payment of a given amount, with no comment.
        /// </summary>
        protected BaseCashoutApproveActionLogic(BLBaseGUID userType, BLBaseGUID userId, string login, string fullName, BLBaseGUID status,
            Money payment, IServer server, IReadOnlyList<PlayerAttribute> playerAttributes)
            : this(userType, userId, login, fullName, status, payment, null, server, CashoutBean.CashoutOperationType.Payment, playerAttributes)
        {
        }

        /// <summary>
        /// The other constructors funnel here; the operation type they pass decides in Call whether
        /// wallets are loaded first and in Save which hook receives the means.
        /// </summary>
        private BaseCashoutApproveActionLogic(BLBaseGUID userType, BLBaseGUID userId, string login, string fullName,
            BLBaseGUID status, Money amount, string comment, IServer server, CashoutBean.CashoutOperationType operationType, IReadOnlyList<PlayerAttribute> playerAttributes)
        {
            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;

            this.userId = userId;
            this.server = server;
            walletId = amount.Wallet;

            // The indexer lookup below needs userType to be a key of this dictionary.
            IDictionary<BLBaseGUID, string> userTypes = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", server);
            BLUserTypes userTypesInfo = constants.UserTypes;
            // RolledBack starts equal to the requested amount, ShowComment is true only for player
            // and agent user types, and the three method groups become the form's callbacks into
            // this class.
            bean = new CashoutBean
            {
                UserType = userType,
                UserTypeString = userTypes[userType],
                UserLogin = login,
                FullName = fullName,
                UserStatus = status,
                PlayerStatuses = constants.PlayerStatus,
                PlayerStatusNames = AllDictionaries.Instance.GetDictionary("DYID_PLAYER_STATUS", server),
                CashoutAmount = amount,
                RolledBack = amount.Value,
                UserComment = StringUtils.ReplaceEndsOfLines(comment),
                OperationType = operationType,
                WalletChanged = WalletChanged,
                Save = Save,
                WithdrawalAmountChanged = WithdrawalAmountChanged,
                ShowComment = (userType.Equals(userTypesInfo.Player) || userType.Equals(userTypesInfo.Agent)),
                TaxEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CASHOUT_TAX), server),
                PlayerAttributes = playerAttributes
            };
        }

        public void Call()
        {
            bean.CashAutoConversionFeatureEnabled = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.CASH_AUTOCONVERSION), server);
            bean.UserTypes = constants.UserTypes;
            bean.FormatProvider = sessionData.ServerFormatProvider;
            // The form is built over the bean before any load is started; load outcomes reach it
            // only through the bean's On* callbacks.
            CashoutApproveForm cashoutApproveForm = new CashoutApproveForm(bean);

            // A compulsory cashout has no wallet yet, so the user's wallets are loaded first and
            // the means load follows from UserWalletsSet; other operations already know the wallet
            // from their amount and load means directly.
            if (bean.OperationType.Equals(CashoutBean.CashoutOperationType.CompulsoryCashout))
            {
                LoadUserWallets();
            }
            else
            {
                bean.SelectedWalletType = walletId;
                bean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletId);
                LoadMeans();
            }

            cashoutApproveForm.Show();
        }

        private void UserWalletsSet()
        {
            // Means are loaded only when at least one wallet is available; the form is told either
            // way, and the null-conditional call makes a missing subscriber a no-op.
            bool walletsAreLoaded = (bean.WalletTypes != null) && bean.WalletTypes.Any();
            if (walletsAreLoaded)
                LoadMeans();

            bean.OnWalletsLoaded?.Invoke(walletsAreLoaded);
        }

        /// <summary>
        /// On failure or an empty result the bean's wallets are left as they were, and
        /// UserWalletsSet still runs to report the outcome.
        /// </summary>
        protected void UserWalletsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded && eventArgs.Objects.Any())
            {
                // Only the first returned object is used; its preferred wallet becomes the working
                // wallet.
                BLUserWallets userWallets = eventArgs.Objects.Cast<BLUserWallets>().First();
                walletId = userWallets.PreferredWallet;
                // With auto-conversion only the preferred wallet is offered; otherwise every
                // wallet with the External attribute is offered and the preferred one must be
                // among them, else a TorsatraException is thrown.
                if (bean.CashAutoConversionFeatureEnabled)
                {
                    BLWalletType walletType = sessionData.GetWalletType(walletId);
                    bean.WalletTypes = new Dictionary<BLBaseGUID, BLWalletType>() { { walletId, walletType } };
                }
                else
                {
                    // The lambda parameter named walletId is each listed wallet id, not the field;
                    // ToDictionary throws if two listed wallets share a Guid.
                    bean.WalletTypes = userWallets.Wallets
                        .Select(walletId => sessionData.GetWalletType(walletId))
                        .Where(wallet => wallet.WalletAttribute.HasFlag(WalletAttribute.External))
                        .ToDictionary(wallet => wallet.Guid, wallet => wallet);

                    if (!bean.WalletTypes.ContainsKey(walletId))
                        throw new TorsatraException($"user wallets don't contain preferred wallet: {walletId}");
                }

                bean.SelectedWalletType = walletId;
                bean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletId);
            }
            UserWalletsSet();
        }

        /// <summary>
        /// Looked up on each read, so it follows the bean's current selection.
        /// </summary>
        private BLBaseGUID SelectedWalletCurrency =>
            sessionData.GetWalletType(bean.SelectedWalletType).Currency;

        /// <summary>
        /// The bean is filled and amounts converted before OnPaymentMeansLoaded fires, and the
        /// balance is loaded only after a successful load.
        /// </summary>
        protected void UserMeansLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                BLAvailableCashoutMeans availableCashoutMeans = eventArgs.Objects.Cast<BLAvailableCashoutMeans>().First();

                // The server's default currency is added with its own rate object beside the
                // returned rates; a returned rate for that currency, or any repeated currency,
                // makes Add throw ArgumentException.
                if (availableCashoutMeans.CurrencyExchangeRates.Any())
                {
                    exchangesDictionary = new Dictionary<BLBaseGUID, BLCurrencyExchangeRate>(availableCashoutMeans.CurrencyExchangeRates.Count);
                    BLBaseGUID currency = sessionData.Options.DefaultCurrencyId;
                    exchangesDictionary.Add(currency, new BLCurrencyExchangeRate(currency, server));
                    foreach (BLCurrencyExchangeRate exchangeRate in availableCashoutMeans.CurrencyExchangeRates)
                        exchangesDictionary.Add(exchangeRate.CurrencyId, exchangeRate);
                }

                bean.TrustedUser = availableCashoutMeans.TrustedUser;
                bean.TotalDeposits = availableCashoutMeans.TotalDeposits;
                bean.LastDeposit = availableCashoutMeans.LastDeposits;
                bean.LastWithdrawal = availableCashoutMeans.LastWithdrawals;
                totalWithdrawals = availableCashoutMeans.TotalWithdrawals;

                // Cashout means come first, then deposits usable for cashouts, in one list the
                // form edits.
                List<IPaymentMean> means = availableCashoutMeans.CashoutMeans.Cast<IPaymentMean>().ToList();
                means.AddRange(availableCashoutMeans.DepositForCashouts);

                bean.PaymentMeans = means;
                foreach (IPaymentMean paymentMean in bean.PaymentMeans)
                {
                    // Each mean keeps its numeric amount but is rebased onto the working wallet
                    // and reconverted; its minimum is 0.01 in the mean's currency expressed in the
                    // wallet currency.
                    ChangeWithdrawalAmount(paymentMean, new Money(paymentMean.WithdrawalAmount.Value, walletId));
                    paymentMean.MinWithdrawalAmount =
                        ConvertCurrencyAmount(0.01m, paymentMean.WithdrawalCurrencyId, SelectedWalletCurrency);
                }

                // Needs totalWithdrawals, set just above, and the exchange rates whenever a
                // wallet's currency differs from the selected one.
                UpdateTotalWithdrawals();
            }

            bean.OnPaymentMeansLoaded?.Invoke(eventArgs.IsLoaded);

            if (eventArgs.IsLoaded)
                LoadBalance();
        }

        /// <summary>
        /// Completion handler for LoadBalance results, relayed to the form.
        /// </summary>
        protected void BalanceLoadingCompleted(bool isLoaded)
        {
            bean.OnBalanceLoaded?.Invoke(isLoaded);
        }

        /// <summary>
        /// Form callback after another wallet is picked: the numeric amounts stay, while the
        /// currency code, each mean's conversion and the balance follow the new wallet.
        /// </summary>
        private void WalletChanged()
        {
            walletId = bean.SelectedWalletType;
            bean.CurrencyCode = sessionData.GetWalletCurrencyCode(walletId);

            if (bean.PaymentMeans != null && bean.PaymentMeans.Any())
            {
                foreach (IPaymentMean paymentMean in bean.PaymentMeans)
                {
                    ChangeWithdrawalAmount(paymentMean, new Money(paymentMean.WithdrawalAmount.Value, walletId));
                    paymentMean.MinWithdrawalAmount = ConvertCurrencyAmount(0.01m, paymentMean.WithdrawalCurrencyId, SelectedWalletCurrency);
                }
            }
            LoadBalance();
        }

        /// <summary>
        /// Form callback when one mean's amount is edited; ChargeAmount becomes the sum of all
        /// means' amounts, e.g. 10 and 5.5 give 15.5.
        /// </summary>
        private void WithdrawalAmountChanged(IPaymentMean paymentMean, Money amount)
        {
            ChangeWithdrawalAmount(paymentMean, amount);
            bean.ChargeAmount = SumOfPaymentMeans();
        }

        private void ChangeWithdrawalAmount(IPaymentMean paymentMean, Money withdrawalAmount)
        {
            // The variable named exchangeRate holds the converted amount, not a rate: the wallet
            // amount expressed in the mean's currency.
            decimal exchangeRate = ConvertCurrencyAmount(withdrawalAmount.Value, SelectedWalletCurrency, paymentMean.WithdrawalCurrencyId);
            paymentMean.WithdrawalAmount = withdrawalAmount;
            paymentMean.WithdrawalAmountInCurrency = new CurrencyMoney(exchangeRate, paymentMean.WithdrawalCurrencyId);
        }

        /// <summary>
        /// Returns amount unchanged when the target is null or equals the source; otherwise
        /// multiplies by source rate over target rate, using BuyRate for the source and SellRate
        /// for the target when a rate has buy and sell factors, else Rate. Example: 10 with source
        /// rate 2 and target rate 4 gives 10 * (2 / 4) = 5. A currency missing from
        /// exchangesDictionary makes the lookup throw, and a target rate of zero throws
        /// DivideByZeroException.
        /// </summary>
        private decimal ConvertCurrencyAmount(decimal amount, BLBaseGUID fromCurrency, BLBaseGUID toCurrency)
        {
            if (toCurrency == null || toCurrency.Equals(fromCurrency))
                return amount;

            decimal exchange = amount;
            decimal fromRate;
            decimal toRate;

            BLCurrencyExchangeRate exchangeRate = exchangesDictionary[fromCurrency];
            fromRate = exchangeRate.HasBuyAndSellFactors ? exchangeRate.BuyRate : exchangeRate.Rate;

            exchangeRate = exchangesDictionary[toCurrency];
            toRate = exchangeRate.HasBuyAndSellFactors ? exchangeRate.SellRate : exchangeRate.Rate;

            return exchange * (fromRate / toRate);
        }

        /// <summary>
        /// Adds raw values with no conversion; an empty list gives 0.
        /// </summary>
        private decimal SumOfPaymentMeans()
        {
            decimal sum = 0;
            foreach (IPaymentMean paymentMean in bean.PaymentMeans)
            {
                sum += paymentMean.WithdrawalAmount.Value;
            }
            return sum;
        }

        /// <summary>
        /// Converts each wallet's total from that wallet's currency into the selected wallet's
        /// currency and sums, e.g. 100 already in the selected currency plus 50 at source rate 2
        /// over target rate 1 gives 200, stored against the selected wallet.
        /// </summary>
        private void UpdateTotalWithdrawals()
        {
            decimal totalWithdrawalsAmount = 0;
            foreach (var wallet in totalWithdrawals)
            {
                totalWithdrawalsAmount += UpdateWithdrawalDetails(sessionData.GetWalletType(wallet.Wallet).Currency, wallet.Value);
            }
            bean.TotalWithdrawals = new Money(totalWithdrawalsAmount, bean.SelectedWalletType);
        }

        private decimal UpdateWithdrawalDetails(BLBaseGUID currency, decimal amount)
        {
            return ConvertCurrencyAmount(amount, currency, SelectedWalletCurrency);
        }

        /// <summary>
        /// Form callback: only means with a nonzero amount are sent, sorted by runtime type into
        /// cashout means and deposits; the operation type set at construction picks the hook,
        /// Payment receives only the cashout means, and any other type throws.
        /// </summary>
        private void Save()
        {
            ICollection<BLPlayerCashoutMean> means = new List<BLPlayerCashoutMean>();
            ICollection<BLDepositForCashout> deposits = new List<BLDepositForCashout>();

            foreach (IPaymentMean paymentMean in bean.PaymentMeans)
            {
                if (paymentMean.WithdrawalAmount.Value != decimal.Zero)
                {
                    BLPlayerCashoutMean cashoutMean = paymentMean as BLPlayerCashoutMean;
                    if (cashoutMean != null)
                    {
                        means.Add(cashoutMean);
                    }

                    BLDepositForCashout depositForCashout = paymentMean as BLDepositForCashout;
                    if (depositForCashout != null)
                    {
                        deposits.Add(depositForCashout);
                    }
                }
            }

            switch (bean.OperationType)
            {
                case CashoutBean.CashoutOperationType.Cashout:
                    Cashout(means, deposits);
                    break;
                case CashoutBean.CashoutOperationType.CompulsoryCashout:
                    CompulsoryCashout(means, deposits);
                    break;
                case CashoutBean.CashoutOperationType.Payment:
                    Payment(means);
                    break;
                default:
                    throw new TorsatraException($"Unsupported operation type: {bean.OperationType}");
            }
        }

        /// <summary>
        /// Completion handler for the save hooks, relayed to the form as success or failure.
        /// </summary>
        protected void SavingDataCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            bean.OnSave?.Invoke(eventArgs.IsLoaded);
        }

        /// <summary>
        /// These hooks are empty by default, so without an override the matching step does nothing
        /// and no completion callback follows.
        /// </summary>
        protected virtual void LoadBalance() { }

        protected virtual void Cashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits) { }

        protected virtual void CompulsoryCashout(ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits) { }

        protected virtual void Payment(ICollection<BLPlayerCashoutMean> means) { }

        protected virtual void LoadUserWallets() { }
    }
}
