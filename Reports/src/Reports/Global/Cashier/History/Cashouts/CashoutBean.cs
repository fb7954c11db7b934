/*
 * Holds what the cashout dialog reads and writes, and the callbacks that connect the dialog to the
 * code that loads and saves. The data properties carry the user, the wallet choice, the payment
 * means, the balance figures, the tax and the comments. The Action properties go both ways.
 * WalletChanged, WithdrawalAmountChanged, CalculateTax, ViewPaymentMeans and Save are calls the
 * dialog makes. The On...Loaded callbacks and OnSave each take one flag from the code that reports
 * back. The class holds no logic: every member is an auto-property, so whoever assigns a callback
 * decides what it does, and an unassigned one stays null.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.PlayerAttributes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    /// <summary>
    /// What the cashout dialog shows and edits: the user, the wallet, the payment means with the
    /// amounts paid to each, the balance, tax and comments, and the calls the dialog makes.
    /// </summary>
    internal class CashoutBean
    {
        /// <summary>
        /// The three kinds of operation that this one dialog serves; OperationType selects one of
        /// them.
        /// </summary>
        public enum CashoutOperationType
        {
            Cashout,
            CompulsoryCashout,
            Payment
        }

        public CashoutOperationType OperationType { get; set; }

        /// <summary>
        /// The user's type appears in three forms: as a GUID, as display text and as a BLUserTypes
        /// value. The class keeps nothing in step between them; whoever fills the bean sets each
        /// one.
        /// </summary>
        public BLBaseGUID UserType { get; set; }

        public string UserTypeString { get; set; }

        public BLUserTypes UserTypes { get; set; }

        public string UserLogin { get; set; }

        public string FullName { get; set; }

        public BLBaseGUID UserStatus { get; set; }

        public BLPlayerStatus PlayerStatuses { get; set; }

        /// <summary>
        /// Names of player statuses keyed by their GUID, beside the status itself and the
        /// BLPlayerStatus value.
        /// </summary>
        public IDictionary<BLBaseGUID, string> PlayerStatusNames { get; set; }

        public IReadOnlyList<PlayerAttribute> PlayerAttributes { get; set; }

        /// <summary>
        /// Nullable, so besides true and false it can hold no value at all.
        /// </summary>
        public bool? TrustedUser { get; set; }

        public IFormatProvider FormatProvider { get; set; }

        public Money CashoutAmount { get; set; }

        /// <summary>
        /// The part of the request that is not paid out and goes back to the user's balance.
        /// </summary>
        public decimal RolledBack { get; set; }

        /// <summary>
        /// Plain decimal, like RolledBack, while the other amounts of the bean are Money.
        /// </summary>
        public decimal ChargeAmount { get; set; }

        public string UserComment { get; set; }

        public bool ShowComment { get; set; }

        public string AdminComment { get; set; }

        public string CommentToUser { get; set; }

        public bool CashAutoConversionFeatureEnabled { get; set; }

        /// <summary>
        /// The wallet types to choose from, keyed by GUID; SelectedWalletType holds a GUID of the
        /// same kind.
        /// </summary>
        public IDictionary<BLBaseGUID, BLWalletType> WalletTypes { get; set; }

        public BLBaseGUID SelectedWalletType { get; set; }

        public string CurrencyCode { get; set; }

        public BLBaseGUID PaymentSystemId { get; set; }

        public BLBaseGUID PaymentMeansId { get; set; }

        /// <summary>
        /// A mutable list of payment means; WithdrawalAmountChanged reports amounts for one of
        /// these items at a time.
        /// </summary>
        public List<IPaymentMean> PaymentMeans { get; set; }

        public bool ViewPaymentMeansEnabled { get; set; }

        public Money AvailableCashBalance { get; set; }

        public Money TotalDeposits { get; set; }

        public Money TotalWithdrawals { get; set; }

        public DateTime? LastDeposit { get; set; }

        public DateTime? LastWithdrawal { get; set; }

        public bool TaxEnabled { get; set; }

        public Money Tax { get; set; }

        public Money PaidTax { get; set; }

        /// <summary>
        /// Unset callbacks are null, so any code that raises them has to allow for that.
        /// </summary>
        public Action WalletChanged { get; set; }

        /// <summary>
        /// Receives the payment means whose amount changed together with its new amount.
        /// </summary>
        public Action<IPaymentMean, Money> WithdrawalAmountChanged { get; set; }

        public Action<Money> CalculateTax { get; set; }

        public Action<BLPlayerCashoutMean> ViewPaymentMeans { get; set; }

        public Action Save { get; set; }

        /// <summary>
        /// Each of these callbacks receives a single bool from the code that reports the wallets,
        /// payment means, balance, tax or save.
        /// </summary>
        public Action<bool> OnWalletsLoaded { get; set; }

        public Action<bool> OnPaymentMeansLoaded { get; set; }

        public Action<bool> OnBalanceLoaded { get; set; }

        public Action<bool> OnTaxLoaded { get; set; }

        public Action<bool> OnSave { get; set; }
    }
}
