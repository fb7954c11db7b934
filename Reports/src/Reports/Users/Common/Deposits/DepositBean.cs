/*
 * Holds the state and callbacks shared by DepositActionLogic and the deposit form: the logic fills
 * the lists, selections and permission flags, and the form edits values and selections. Validate,
 * Save, PaymentSystemChanged and CurrencyChanged are assigned by the logic for the form to call,
 * while the On* delegates are invoked by the logic to report progress.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// Bean for WinForms
    /// </summary>
    internal class DepositBean
    {
        public Func<bool> Validate;
        public Action Save;
        public Action PaymentSystemChanged;
        public Action CurrencyChanged;
        public Action OnPaymentMeansCaptionChanged;
        /// <summary>
        /// The bool arguments carry the outcome: whether a load or save succeeded, or, for OnLoad,
        /// whether any wallet was found.
        /// </summary>
        public Action<bool> OnCurrenciesLoaded;
        public Action<bool> OnPaymentMeanLoaded;
        public Action<bool> OnLoad;
        public Action<bool> OnSave;
        public Action<BLBaseGUID, BLBaseGUID, string> OnPaymentMeansAdd;

        public string Login { get; set; }

        public string UserType { get; set; }

        public ComboDictionaryItems<BLBaseGUID> PaymentSystemItems { get; set; }
        public ComboDictionaryItems<BLBaseGUID> CurrencyTypeItems { get; set; }

        public string ReferenceNum { get; set; }

        public string Note { get; set; }

        /// <summary>
        /// The amount as entered. AmountInCurrency is this value converted into the selected wallet
        /// type, recalculated by CurrencyChanged.
        /// </summary>
        public decimal Amount { get; set; }

        public Money AmountInCurrency { get; set; }

        public IFormatProvider FormatProvider { get; set; }

        /// <summary>
        /// Wallet id to name, holding only External wallets; null until the wallets load.
        /// </summary>
        public IDictionary<BLBaseGUID, string> WalletTypes { get; set; }

        public BLBaseGUID SelectedWalletType { get; set; }

        public IDictionary<BLBaseGUID, string> PaymentMeans { get; set; }

        public BLBaseGUID SelectedPaymentMeanType { get; set; }

        public BLBaseGUID SelectedPaymentMeansId { get; set; }

        public string LimitSize16Mask { get; set; }

        public string PaymentMeansCaption { get; set; }

        public bool HasPaymentMeansFeature { get; set; }

        public bool HasEditPaymentMeansPermission { get; set; }

        public bool HasViewPaymentMeansPermission { get; set; }

        public bool HasCreatePaymentMeansPermission { get; set; }

        public Image PlayerStatusImage { get; set; }

        public bool IsReadOnly { get; set; }
    }
}
