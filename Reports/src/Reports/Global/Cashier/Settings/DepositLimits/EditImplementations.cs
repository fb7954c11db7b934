/*
 * Holds two views of one deposit limit record carried by TDepositLimits. BLDepositLimits is a
 * read-only report row: its constructor copies the transport, wraps each money value in
 * CurrencyMoney and resolves the payment system and currency selectors from server dictionaries,
 * and GetOrderProperties fixes the column order. BLDepositLimitsEditable is what the action logic
 * loads, edits and saves. It reads the same fields plus the default flag as IsCommon. Its limit
 * values stay writable, while its payment system, currency and user are fixed once built.
 * ConverToTransport turns it back into a TDepositLimits for the set calls.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    [ClassVersion("1.8")]
    class BLDepositLimits : BLReportBase
    {
        /// <summary>
        /// Read-only row built from a loaded transport. Money fields are wrapped in new
        /// CurrencyMoney instances, and the two selectors are resolved against the server's
        /// dictionaries.
        /// </summary>
        protected BLDepositLimits(TDepositLimits transport, IServer server)
            : base(transport, server)
        {
            // The user is resolved through the server, and Player reads its name, so Player works
            // only on a row built by this constructor.
            User = transport.user.GetUser(server);
            DepositsAmountLimit = new CurrencyMoney(transport.depositsAmountLimit);
            // The count and the period are plain ints copied as they are, while each money value
            // gets its own CurrencyMoney wrapper.
            DepositsNumberLimit = transport.depositsNumberLimit;
            LimitPeriod = transport.limitPeriod;
            MinSingleDepositAmount = new CurrencyMoney(transport.minSingleDepositAmount);
            MaxSingleDepositAmount  = new CurrencyMoney(transport.maxSingleDepositAmount);
            // The dictionary keys must match the ones used by the editable class and the filter,
            // so that selected GUIDs compare equal across them.
            PaymentSystemType = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
            Currency = TLConverter.GetTypesSelector("DYID_CURRENCY", server, transport.currency);
            // CurrencyActive exists only on this read-only row, because the editable class neither
            // reads nor sends it.
            CurrencyActive = transport.currencyActive;
        }

        /// <summary>
        /// Parameterless constructor for derived types, such as the per-player row. It leaves every
        /// property unset.
        /// </summary>
        protected BLDepositLimits()
        {
        }

        [CommonCategory]
        [DisplayText("Deposit amount")]
        [EditMaskString(EditMaskKeys.NumericPositiveWithFraction)]
        [DisableTotalSummary]
        public CurrencyMoney DepositsAmountLimit { get; }

        /// <summary>
        /// No edit mask is set here, unlike the three money columns.
        /// </summary>
        [CommonCategory]
        [DisplayText("Deposits number")]
        public int DepositsNumberLimit { get; }

        /// <summary>
        /// The display text gives the period in hours, and the value is passed through unconverted
        /// from the transport.
        /// </summary>
        [CommonCategory]
        [DisplayText("Limit period, h")]
        public int LimitPeriod { get; }

        [CommonCategory]
        [DisplayText("Max single deposit amount")]
        [EditMaskString(EditMaskKeys.NumericPositiveWithFraction)]
        [DisableTotalSummary]
        public CurrencyMoney MaxSingleDepositAmount { get; }

        /// <summary>
        /// Unlike the other money fields, this mask allows a sign, so a negative minimum is not
        /// blocked at entry.
        /// </summary>
        [CommonCategory]
        [DisplayText("Min single deposit amount")]
        [EditMaskString(EditMaskKeys.NumericWithFraction)]
        [DisableTotalSummary]
        public CurrencyMoney MinSingleDepositAmount { get; }

        [CommonCategory]
        [DisplayText("Player")]
        public string Player
        {
            // Derived on each read, with no backing field, so it always follows the current User.
            get { return User.Name; }
        }

        [CommonCategory]
        [DisplayText("Payment system")]
        public TypesSelector PaymentSystemType { get; }

        [CommonCategory]
        [DisplayText("Currency")]
        public TypesSelector Currency { get; }

        public BLUser User { get; }

        public bool CurrencyActive { get; }

        public override string GetCaption()
        {
            // The same caption serves both the default view and the per-player view, since
            // BLDepositLimitsForPlayer does not override it.
            return "Deposit Limits Settings";
        }

        /// <summary>
        /// Column order for the default-limits view. BLDepositLimitsForPlayer overrides it to put
        /// Player first.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(PaymentSystemType),
                nameof(Currency),
                nameof(MinSingleDepositAmount),
                nameof(MaxSingleDepositAmount),
                nameof(DepositsNumberLimit),
                nameof(DepositsAmountLimit),
                nameof(LimitPeriod)
            };
        }
    }

    /// <summary>
    /// Its limit values have setters, so the save methods can copy a row's edits onto it before
    /// sending it.
    /// </summary>
    class BLDepositLimitsEditable : BLBaseLogicTransportable<TDepositLimits>
    {
        private CurrencyMoney depositsAmountLimit;
        private int depositsNumberLimit;
        private int limitPeriod;
        private CurrencyMoney minSingleDepositAmount;
        private CurrencyMoney maxSingleDepositAmount;
        private readonly TypesSelector paymentSystemType;
        private readonly TypesSelector currency;
        private readonly BLUser user;
        /// <summary>
        /// Mirrors the transport's default flag. SavePersonal reads it to decide whether to clone
        /// the record for the player or to edit it in place.
        /// </summary>
        private readonly bool isCommon;

        protected BLDepositLimitsEditable(TDepositLimits transport, IServer server)
            : base(transport)
        {
            // It uses the same loading steps as the read-only row, so that a loaded record and a
            // report row resolve to equal selector GUIDs.
            user = transport.user.GetUser(server);
            depositsAmountLimit = new CurrencyMoney(transport.depositsAmountLimit);
            depositsNumberLimit = transport.depositsNumberLimit;
            limitPeriod = transport.limitPeriod;
            minSingleDepositAmount = new CurrencyMoney(transport.minSingleDepositAmount);
            maxSingleDepositAmount  = new CurrencyMoney(transport.maxSingleDepositAmount);
            paymentSystemType = TLConverter.GetTypesSelector("SYNTH_PAYMENT_SYSTEMS", server, transport.paymentSystemType);
            currency = TLConverter.GetTypesSelector("DYID_CURRENCY", server, transport.currency);
            // This flag is written back unchanged by ConverToTransport, so a loaded record keeps
            // its common or personal status on save.
            isCommon = transport.@default;
        }

        /// <summary>
        /// Builds a new personal record for a player from IDs alone. The money fields stay null
        /// until the caller assigns them, and ConverToTransport calls CreateTransport on them.
        /// </summary>
        public BLDepositLimitsEditable(BLUser user, BLBaseGUID paymentSystemId, BLBaseGUID currencyId, IServer server)
        {
            this.user = user;
            // The dictionary keys match the transport constructor, so FindLimit can compare a
            // cloned record's selected GUIDs with those of loaded rows.
            paymentSystemType = new TypesSelector("SYNTH_PAYMENT_SYSTEMS", server, paymentSystemId, true);
            currency = new TypesSelector("DYID_CURRENCY", server, currencyId, true);
            // Marking it personal means that, once a row is re-pointed to it, the next save
            // updates it directly instead of cloning the default again.
            isCommon = false;
        }
        
        public CurrencyMoney DepositsAmountLimit
        {
            get { return depositsAmountLimit; }

            // Like the other setters, this one only stores the value, with no check on sign, range
            // or currency.
            set { depositsAmountLimit = value; }
        }

        public int DepositsNumberLimit
        {
            get { return depositsNumberLimit; }

            set { depositsNumberLimit = value; }
        }

        public int LimitPeriod
        {
            get { return limitPeriod; }

            set { limitPeriod = value; }
        }

        public CurrencyMoney MinSingleDepositAmount
        {
            get { return minSingleDepositAmount; }

            set { minSingleDepositAmount = value; }
        }

        public CurrencyMoney MaxSingleDepositAmount
        {
            get { return maxSingleDepositAmount; }

            set { maxSingleDepositAmount = value; }
        }

        /// <summary>
        /// There is no setter, because the payment system and currency pair is what FindLimit and
        /// the selection logic match rows on.
        /// </summary>
        public TypesSelector PaymentSystemType
        {
            get { return paymentSystemType; }
        }

        public TypesSelector Currency
        {
            get { return currency; }
        }

        /// <summary>
        /// Set only in the constructors, so a record never changes between common and personal.
        /// </summary>
        public bool IsCommon
        {
            get { return isCommon; }
        }

        /// <summary>
        /// Every money field and selector must be non-null here, because each one is dereferenced
        /// without a check.
        /// </summary>
        protected override TDepositLimits ConverToTransport()
        {
            // Money values go out through CreateTransport, the selectors send their selected
            // GUIDs, and the user is sent through PrepareUser.
            return new TDepositLimits
            {
                depositsAmountLimit = depositsAmountLimit.CreateTransport(),
                depositsNumberLimit = depositsNumberLimit,
                limitPeriod = limitPeriod,
                minSingleDepositAmount = minSingleDepositAmount.CreateTransport(),
                maxSingleDepositAmount  = maxSingleDepositAmount.CreateTransport(),
                paymentSystemType = paymentSystemType.PrepareSelected(),
                currency = currency.PrepareSelected(),
                user = user.PrepareUser(),
                @default = isCommon
            };
        }
    }
}
