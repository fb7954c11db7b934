/*
 * Drives the manual deposit dialog for a player or an agent. It picks the server methods for the
 * user type, keeps only the payment systems that allow manual deposits and pass the finance and
 * payments control flags, fills a DepositBean and opens DepositForm. Data then loads in a chain of
 * async calls: user wallets, then exchange rates, then, for the selected payment system, its
 * currencies and the user's payment means. The form calls back through the bean's delegates for
 * changes, validation and saving, and the logic reports each outcome through the bean's On*
 * callbacks.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.General;
    using Com.Torsatra.ServiceManager.Helpers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
    using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
    using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status;
    using Com.Torsatra.ServiceManager.Utils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
    using Com.Torsatra.ServiceManager.Reports.Properties;
    using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;
    using static Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
using static Com.Torsatra.ServiceManager.Reports.Common.GUI.ComboHelper;

    internal class DepositActionLogic
    {
        private readonly BLNewDeposit newDeposit;
        private readonly string caption;
        private readonly IServer server;
        private readonly DepositBean depositBean;
        private readonly BLSessionData sessionData;
        private readonly BLConstants constants;
        private readonly bool isPlayerLogic;
        private readonly bool isAgentLogic;
        /// <summary>
        /// Set only by Call, according to user type. Save and PaymentSystemChanged read these, so
        /// neither works before Call has run.
        /// </summary>
        private MethodId saveMethodId;
        private Type[] preferredTypes;
        /// <summary>
        /// Rates keyed by currency id. This stays null until the rates load, and CurrencyChanged
        /// then throws for any currency other than the wallet's.
        /// </summary>
        private IDictionary<BLBaseGUID, BLCurrencyExchangeRate> exchangesDictionary;
        /// <summary>
        /// Currency of the user's preferred wallet. It is the first choice when preselecting a
        /// currency and stays null if the wallets did not load.
        /// </summary>
        private BLBaseGUID userPreferredCurrencyId;
        private MethodId loadUserPaymentMeansMethod;

        /// <summary>
        /// Resolves session data for the server and flags whether the user is a player or an agent;
        /// if both flags are false, Call and Save throw. The bean is wired to this instance's
        /// handlers here so the form can call them once it is shown.
        /// </summary>
        public DepositActionLogic(BLNewDeposit newDeposit, string caption, IServer server)
        {
            this.newDeposit = newDeposit;
            this.caption = caption;
            this.server = server;
            this.sessionData = SessionDataCache.Instance[this.server];
            this.constants = this.sessionData.Constants;

            var userTypes = this.constants.UserTypes;
            var userType = this.newDeposit.UserType;
            this.isPlayerLogic = userType.Equals(userTypes.Player);
            this.isAgentLogic = userType.Equals(userTypes.Agent);

            this.depositBean = new DepositBean()
                                        {
                                            PaymentSystemChanged = this.PaymentSystemChanged,
                                            Validate = this.Validate,
                                            CurrencyChanged = this.CurrencyChanged,
                                            Save = this.Save,
                                        };
        }

        public void Call()
        {
            if (this.isPlayerLogic)
            {
                this.saveMethodId = MethodIdCM.SET_PLAYER_DEPOSIT;
                this.preferredTypes = new[] { typeof(BLPlayerDeposit), typeof(BLPlayerSummaryInfo), typeof(BLPlayerSummaryInfoForPlayer) };
                this.loadUserPaymentMeansMethod = MethodIdCM.LIST_PAYMENT_MEANS_FOR_PLAYER_DEPOSIT;
            }
            else if (this.isAgentLogic)
            {
                this.saveMethodId = MethodIdCM.MAKE_AGENT_DEPOSIT;
                this.preferredTypes = new[] { typeof(BLAgentDeposit), typeof(BLAgentSummaryInfo) };
                this.loadUserPaymentMeansMethod = MethodIdCM.LIST_PAYMENT_MEANS_FOR_AGENT_DEPOSIT;
            }
            else
            {
                throw new TorsatraException("Unsupported user type");
            }

            var paymentSystems = this.sessionData.PaymentSystems;

            var paymentSystemsFilter = new Dictionary<BLBaseGUID, string>();

            // Only payment systems marked ManualDepositAllowed are offered at all.
            foreach (var paymentSystem in paymentSystems.Values)
            {
                if (paymentSystem.ManualDepositAllowed)
                {
                    paymentSystemsFilter.Add(paymentSystem.Guid, paymentSystem.Name);
                }
            }

            var financeControl_paymentSystemId = this.constants.Paymentsystem.Cash;

            var finalPaymentSystems = new Dictionary<BLBaseGUID, string>();

            // Cash is added first, and only under finance control; payments control adds every
            // other allowed system. With allowed systems Cash, B and C, finance control alone
            // gives {Cash}, payments control alone gives {B, C}, both give {Cash, B, C} and
            // neither gives an empty list.
            if (this.newDeposit.EnableFinanceControl && paymentSystemsFilter.ContainsKey(financeControl_paymentSystemId))
            {
                finalPaymentSystems.Add(financeControl_paymentSystemId, paymentSystemsFilter[financeControl_paymentSystemId]);
            }

            if (this.newDeposit.EnablePaymentsControl)
            {
                foreach (var paymentSystem in paymentSystemsFilter)
                {
                    var paymentSystemId = paymentSystem.Key;

                    if (!paymentSystemId.Equals(financeControl_paymentSystemId))
                    {
                        finalPaymentSystems.Add(paymentSystemId, paymentSystem.Value);
                    }
                }
            }

            this.depositBean.HasPaymentMeansFeature = this.newDeposit.HasPaymentMeansFeature;
            this.depositBean.HasViewPaymentMeansPermission = this.newDeposit.HasViewPaymentMeansPermission;
            this.depositBean.HasCreatePaymentMeansPermission = this.newDeposit.HasCreatePaymentMeansPermission;
            this.depositBean.IsReadOnly = this.newDeposit.IsReadOnly;
            // Shown as the login followed by the user's full name in parentheses.
            this.depositBean.Login = this.newDeposit.Login + " (" + newDeposit.User.FullName + ")";
            var userTypeDictionary = AllDictionaries.Instance.GetDictionary("DYID_USER_TYPE", this.server);
            // The dictionary maps the user type id to its display text.
            this.depositBean.UserType = userTypeDictionary[newDeposit.UserType];
            this.depositBean.ReferenceNum = newDeposit.ReferenceNum;
            this.depositBean.Note = newDeposit.Note;
            this.depositBean.PaymentSystemItems = finalPaymentSystems.CreateComboDictionaryItems();
            this.depositBean.FormatProvider = this.sessionData.ServerFormatProvider;
            this.depositBean.LimitSize16Mask = LocalValidityMasks.LimitSize16.RegExpMask;

            var status = this.newDeposit.UserStatus;

            // The image is set only for users that have a status; the value is cast to
            // PlayerStatus and combined with the trusted flag.
            if (status != null)
            {
                this.depositBean.PlayerStatusImage = PlayerStatusUtils.GetStatusImage((PlayerStatus)status, this.newDeposit.IsTrusted);
            }

            // Show frame
            var depositForm = new DepositForm(this.depositBean) { Text = this.caption };
            // Handlers are attached before Show so the form's view and add actions work from the
            // start.
            depositForm.ViewAction = this.OnView;
            depositForm.AddAction = this.OnAdd;
            depositForm.Show();

            // Starts the load chain: players get their visible external wallets, agents their
            // visible cash wallets, and the result goes to UserWalletsLoadingCompleted.
            SimplifiedServiceCall.AsyncCall(
                this.isPlayerLogic ? MethodIdCM.GET_PLAYER_VISIBLE_EXTERNAL_WALLETS : MethodIdCM.GET_AGENT_VISIBLE_CASH_WALLETS,
                this.server,
                new[] { this.newDeposit.UserID },
                this.UserWalletsLoadingCompleted);
        }

        /// <summary>
        /// Opens the create dialog limited to this user's type, then preselects this user and the
        /// payment means type of the current payment system. A created item comes back through
        /// AfterCreate.
        /// </summary>
        private void OnAdd()
        {
            var paymentMeansRepository = new PaymentMeansRepository(this.server);
            var paymentMeansTypes = new[] { this.newDeposit.UserType };

            var actionLogic = new CreatePaymentMeansActionLogic(paymentMeansRepository, paymentMeansTypes, this.server);
            actionLogic.AfterCreate = this.AfterCreate;
            actionLogic.Call();
            actionLogic.SelectUser(new FoundUserRow(this.newDeposit.User));
            actionLogic.SelectPaymentMeansType(this.depositBean.SelectedPaymentMeanType);
        }

        /// <summary>
        /// Forwards a newly created payment means to the form. OnPaymentMeansAdd is invoked without
        /// a null check, so the form has to assign it before anything is created.
        /// </summary>
        private void AfterCreate(BLBaseGUID type, BLBaseGUID id, string name)
        {
            this.depositBean.OnPaymentMeansAdd(type, id, name);
        }

        /// <summary>
        /// Opens the selected payment means, read-only when the deposit is read-only.
        /// </summary>
        private void OnView()
        {
            var paymentMeansRepository = new PaymentMeansRepository(this.server);

            var actionLogic = new OpenPaymentMeansActionLogic(
                paymentMeansRepository,
                this.depositBean.SelectedPaymentMeanType,
                this.depositBean.SelectedPaymentMeansId,
                this.depositBean.IsReadOnly,
                this.server);

            actionLogic.Call();
        }

        #region Load required data

        /// <summary>
        /// Reports whether any wallet was found. Exchange rates, and through them currencies and
        /// payment means, load only when there is a wallet, so a user with no wallet stops the
        /// chain here.
        /// </summary>
        private void UserWalletsSet()
        {
            var hasWallets = this.depositBean.WalletTypes != null && this.depositBean.WalletTypes.Any();
            this.depositBean.OnLoad?.Invoke(hasWallets);

            if (hasWallets)
            {
                SimplifiedServiceCall.AsyncCall(
                    MethodIdCM.GET_CURRENCY_EXCHANGE_RATES_FOR_CALCULATION,
                    this.server,
                    new object[] { },
                    this.CurrencyExchangeRatesLoadingCompleted);
            }
        }

        /// <summary>
        /// If the call fails or returns nothing, WalletTypes stays unset and UserWalletsSet reports
        /// no wallets.
        /// </summary>
        private void UserWalletsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded && eventArgs.Objects.Any())
            {
                var wallets = eventArgs.Objects.Cast<BLUserWallets>().First();

                // Each wallet id is resolved to its wallet type, and only types flagged External
                // are kept, as id to name.
                this.depositBean.WalletTypes = wallets.Wallets.Select(walletId => this.sessionData.GetWalletType(walletId))
                                                 .Where(wallet => wallet.WalletAttribute.HasFlag(WalletAttribute.External))
                                                 .ToDictionary(wallet => wallet.Guid, wallet => wallet.Name);

                var preferredWallet = wallets.PreferredWallet;
                // The preferred wallet has to survive that filter; otherwise loading stops with an
                // exception.
                if (!this.depositBean.WalletTypes.ContainsKey(preferredWallet))
                {
                    throw new TorsatraException($"user wallets don't contain preferred wallet: {preferredWallet}");
                }

                this.depositBean.SelectedWalletType = preferredWallet;

                var preferredWalletType = this.sessionData.GetWalletType(preferredWallet);
                // Its currency becomes the first choice when currencies are preselected.
                this.userPreferredCurrencyId = preferredWalletType.Currency;
            }

            this.UserWalletsSet();
        }

        private void CurrencyExchangeRatesLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded && eventArgs.Objects.Any())
            {
                var allExchanges = eventArgs.Objects.Cast<BLCurrencyExchangeRate>().ToList();

                var defaultCurrencyId = this.sessionData.Options.DefaultCurrencyId;
                // The default currency is seeded with a rate built for it alone, then every loaded
                // rate is added. Add throws if a currency appears twice, including a rate for the
                // default currency returned by the server.
                this.exchangesDictionary = new Dictionary<BLBaseGUID, BLCurrencyExchangeRate>(allExchanges.Count)
                {
                    [defaultCurrencyId] = new BLCurrencyExchangeRate(defaultCurrencyId, this.server)
                };

                foreach (var exchange in allExchanges)
                {
                    this.exchangesDictionary.Add(exchange.CurrencyId, exchange);
                }
            }

            // Runs even when no rates were loaded, so currencies and payment means still load;
            // CurrencyChanged then reports the missing exchange rate.
            this.PaymentSystemChanged();
        }

        /// <summary>
        /// Runs once the rates have loaded and again whenever the form changes the payment system.
        /// It starts two independent async loads, the currencies and the user's payment means for
        /// the system's payment means type, and their completions may arrive in either order.
        /// </summary>
        private void PaymentSystemChanged()
        {
            var paymentSystemId = this.depositBean.PaymentSystemItems.GetComboDictionaryItemKey();
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_CURRENCIES_FOR_PAYMENT_SYSTEM, this.server,
                                            new object[] { paymentSystemId.PrepareGuid() }, this.CurrencyLoadingCompleted);

            // The id comes from a combo built from sessionData.PaymentSystems, so this lookup
            // finds it.
            var paymentMeansType = this.sessionData.PaymentSystems[paymentSystemId].PaymentMeansType;
            this.depositBean.SelectedPaymentMeanType = paymentMeansType;

            var usersPaymentMeansTypesDictionary = AllDictionaries.Instance.GetDictionary("DYID_SUPPORTED_PAYMENT_MEANS_TYPE", this.server);
            this.UpdatePaymentMeansCaption(paymentMeansType, usersPaymentMeansTypesDictionary);
            SimplifiedServiceCall.AsyncCall(this.loadUserPaymentMeansMethod, this.server, new[] { this.newDeposit.UserID, paymentMeansType }, this.OnPaymentMeansLoaded);
        }

        /// <summary>
        /// The caption is null when the type is null or missing from the dictionary; the form is
        /// notified either way.
        /// </summary>
        private void UpdatePaymentMeansCaption(BLBaseGUID paymentMeansType, IReadOnlyDictionary<BLBaseGUID, string> dictionary)
        {
            var caption = paymentMeansType != null && dictionary.ContainsKey(paymentMeansType) ?
                              dictionary[paymentMeansType] :
                              null;

            this.depositBean.PaymentMeansCaption = caption;
            this.depositBean.OnPaymentMeansCaptionChanged?.Invoke();
        }

        /// <summary>
        /// Converts the entered amount into the selected wallet's currency. When the chosen
        /// currency differs, the amount times the chosen currency's buy rate, divided by the wallet
        /// currency's sell rate, is truncated to two decimals, with plain Rate used where buy and
        /// sell factors are absent. For example, 100 at buy 1.5 and sell 2 gives 75, and 100 at 1
        /// and 3 gives 33.33. A null or matching currency leaves the amount as entered.
        /// </summary>
        private void CurrencyChanged()
        {
            var selectedCurrencyId = this.depositBean.CurrencyTypeItems.GetComboDictionaryItemKey();

            var walletTypeCurrencyId = this.sessionData.GetWalletType(this.depositBean.SelectedWalletType).Currency;
            var amount = this.depositBean.Amount;

            if (selectedCurrencyId != null && !selectedCurrencyId.Equals(walletTypeCurrencyId))
            {
                // A missing rate for the chosen currency throws with its id; a missing rate for
                // the wallet currency makes the indexer below throw.
                if (this.exchangesDictionary == null || !this.exchangesDictionary.ContainsKey(selectedCurrencyId))
                {
                    throw new TorsatraException($"Unable to find exchange rate for currencyId: {selectedCurrencyId}");
                }

                var rate1 = this.exchangesDictionary[selectedCurrencyId];
                var buyRate = rate1.HasBuyAndSellFactors ? rate1.BuyRate : rate1.Rate;

                var rate2 = this.exchangesDictionary[walletTypeCurrencyId];
                var sellRate = rate2.HasBuyAndSellFactors ? rate2.SellRate : rate2.Rate;

                amount = NumericUtils.TruncateTo2DecimalPlaces(amount * buyRate / sellRate);
            }

            this.depositBean.AmountInCurrency = new Money(amount, this.depositBean.SelectedWalletType);
        }

        private void CurrencyLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            var isLoaded = eventArgs.IsLoaded && eventArgs.Objects.Any();

            if (isLoaded)
            {
                IDictionary<BLBaseGUID, string> currencies = new Dictionary<BLBaseGUID, string>();
                // The result holds a single id list, and each id is paired with its currency code.
                foreach (var guid in eventArgs.Objects.Cast<BLGUIDList>().Single())
                {
                    var currencyId = new BLBaseGUID(guid);
                    currencies.Add(currencyId, this.sessionData.GetCurrencyCode(currencyId));
                }

                // Preselect currency
                var faceWallet = this.newDeposit.Face != null && this.sessionData.FacesDictionary.ContainsKey(this.newDeposit.Face)
                                ? this.sessionData.FacesDictionary[this.newDeposit.Face].DefaultFaceWallet : null;

                var faceWalletCurrencyId = faceWallet != null ? this.sessionData.GetWalletType(faceWallet).Currency : null;
                var defaultCurrencyId = this.sessionData.Options.DefaultCurrencyId;

                // Order of preference is the user's preferred wallet currency, then the currency
                // of the face's default wallet, then the system default, then the first listed.
                // Each must be among the loaded currencies.
                BLBaseGUID preselect;
                if (this.userPreferredCurrencyId != null && currencies.ContainsKey(this.userPreferredCurrencyId))
                {
                    preselect = this.userPreferredCurrencyId;
                }
                else if (faceWalletCurrencyId != null && currencies.ContainsKey(faceWalletCurrencyId))
                {
                    preselect = faceWalletCurrencyId;
                }
                else if (defaultCurrencyId != null && currencies.ContainsKey(defaultCurrencyId))
                {
                    preselect = defaultCurrencyId;
                }
                else
                {
                    // Null when the list is empty.
                    preselect = currencies.Keys.FirstOrDefault();
                }

                this.depositBean.CurrencyTypeItems = currencies.CreateComboDictionaryItems(preselect);

                // An empty list still replaces the combo items, then a warning names the payment
                // system and failure is reported.
                if (!currencies.Any())
                {
                    MessageHelper.ShowWarningMessage(string.Format(Resources.THERE_IS_NO_ENABLED_CURRENCIES_FOR_PAYMENT_SYSTEM, this.depositBean.PaymentSystemItems.SelectedItem.Value));
                    this.depositBean.OnCurrenciesLoaded?.Invoke(false);
                    return;
                }
            }

            // Also reports false when the call failed, leaving the previous currency items in
            // place.
            this.depositBean.OnCurrenciesLoaded?.Invoke(isLoaded);
        }

        /// <summary>
        /// A failed call notifies nothing. An empty result becomes an empty id-to-number
        /// dictionary, and duplicate keys would make ToDictionary throw.
        /// </summary>
        private void OnPaymentMeansLoaded(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                var paymentMeans = eventArgs.Objects.Cast<BLPaymentMeansSelectItem>().ToList();

                this.depositBean.PaymentMeans = paymentMeans.Any() ?
                                                    paymentMeans.ToDictionary(mean => mean.Key, mean => mean.Number) :
                                                    new Dictionary<BLBaseGUID, string>();
                this.depositBean.OnPaymentMeanLoaded?.Invoke(true);
            }
        }
        #endregion Load required data

        #region Save Logic
        /// <summary>
        /// Copies the form's values into newDeposit before Verify, and Save relies on that copy;
        /// the amount is stored as money in the selected wallet type. Beyond Verify's errors, a
        /// converted amount of zero is refused: 0.01 at buy 0.5 and sell 1 truncates to 0.00 and
        /// fails.
        /// </summary>
        private bool Validate()
        {
            this.newDeposit.ReferenceNum = this.depositBean.ReferenceNum;
            this.newDeposit.Note = this.depositBean.Note;
            this.newDeposit.Amount = new Money(this.depositBean.Amount, this.depositBean.SelectedWalletType);
            this.newDeposit.CurrencyType = this.depositBean.CurrencyTypeItems.GetComboDictionaryItemKey();

            var errors = this.newDeposit.Verify();
            if (errors.Any())
            {
                MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(errors));
                return false;
            }
            else if (this.depositBean.AmountInCurrency.Value == 0)
            {
                MessageHelper.ShowErrorMessage(string.Format(Resources.TOP_UP_AMOUNT_MUST_BE_GREATER_THAN, 0));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the currency, amount, note and reference number from newDeposit, which only
        /// Validate fills from the form, so Validate has to run first. The args type follows the
        /// user type, and the call uses the method id and result types chosen in Call.
        /// </summary>
        private void Save()
        {
            var paymentSystemId = this.depositBean.PaymentSystemItems.GetComboDictionaryItemKey();
            var paymentMeans = this.depositBean.SelectedPaymentMeansId;

            object transportArgs;
            if (this.isPlayerLogic)
            {
                transportArgs = new BLSetPlayerDepositArgs
                {
                    Type = paymentSystemId,
                    PaymentMeans = paymentMeans,
                    Currency = this.newDeposit.CurrencyType,
                    Player = this.newDeposit.UserID,
                    Amount = this.newDeposit.Amount,
                    Note = this.newDeposit.Note,
                    ReferenceNumber = this.newDeposit.ReferenceNum,
                }.CreateTransport();
            }
            else if (this.isAgentLogic)
            {
                transportArgs = new BLMakeAgentDepositArgs
                {
                    Type = paymentSystemId,
                    PaymentMeans = paymentMeans,
                    Currency = this.newDeposit.CurrencyType,
                    Agent = this.newDeposit.UserID,
                    Amount = this.newDeposit.Amount,
                    Note = this.newDeposit.Note,
                    ReferenceNumber = this.newDeposit.ReferenceNum,
                }.CreateTransport();
            }
            else
            {
                throw new TorsatraException("Unsupported user type");
            }

            SimplifiedServiceCall.AsyncCall(this.saveMethodId, this.server, new object[] { transportArgs }, this.preferredTypes, this.SavingCompleted);
        }

        /// <summary>
        /// Passes on only whether the save call succeeded.
        /// </summary>
        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            this.depositBean.OnSave?.Invoke(eventArgs.IsLoaded);
        }
        #endregion Save Logic
    }
}
