/*
 * Holds the editable state of a deposit-limits screen: a set of limits, each for a payment system
 * and currency, plus the context they are edited in. Each Limit copies five values from a base
 * BLDepositLimitsEditable into its own fields. Those fields are changed through setters and then
 * compared with the base to detect edits, and with a separate default to detect default values.
 * The outer bean pairs the limits with a format provider, a selected limit, an optional user, two
 * flags and three handler fields for saving and for load and save completion. Calling
 * ChangeBaseLimit or ResetToBase overwrites the copied fields, so any unsaved edits in that Limit
 * are lost.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    class DepositLimitsBean
    {
        /// <summary>
        /// A working copy of one limit record: the five numeric values live in the fields, while
        /// identity (payment system and currency) is always read from baseLimit.
        /// </summary>
        public class Limit
        {
            BLDepositLimitsEditable baseLimit;
            BLDepositLimitsEditable defaultLimit;
            CurrencyMoney minSingleDepositAmount;
            CurrencyMoney maxSingleDepositAmount;
            int depositsNumberLimit;
            CurrencyMoney depositsAmountLimit;
            int limitPeriod;

            /// <summary>
            /// The same object becomes both default and base, so at construction the edited values,
            /// the base and the default all come from one record; DefaultLimit can be reassigned
            /// afterwards to compare against a different record.
            /// </summary>
            public Limit(BLDepositLimitsEditable baseLimit)
            {
                this.defaultLimit = baseLimit;
                ChangeBaseLimit(baseLimit);
            }

            /// <summary>
            /// Copies only the five limit values; payment system and currency are not copied, which
            /// is why their properties read through baseLimit.
            /// </summary>
            void UpdateFromDepositLimit(BLDepositLimitsEditable limit)
            {
                this.minSingleDepositAmount = limit.MinSingleDepositAmount;
                this.maxSingleDepositAmount = limit.MaxSingleDepositAmount;
                this.depositsNumberLimit = limit.DepositsNumberLimit;
                this.depositsAmountLimit = limit.DepositsAmountLimit;
                this.limitPeriod = limit.LimitPeriod;
            }

            /// <summary>
            /// Replacing the base immediately reloads the fields from it, so edits made against the
            /// previous base are discarded rather than compared against the new one.
            /// </summary>
            public void ChangeBaseLimit(BLDepositLimitsEditable baseLimit)
            {
                this.baseLimit = baseLimit;
                this.ResetToBase();
            }

            public void ResetToBase()
            {
                UpdateFromDepositLimit(this.baseLimit);
            }

            /// <summary>
            /// Only the fields change; baseLimit stays the same, so after this HasChanges reports
            /// every value where the default differs from the base.
            /// </summary>
            public void ResetToDefault()
            {
                UpdateFromDepositLimit(this.defaultLimit);
            }

            public BLDepositLimitsEditable BaseLimit
            {
                get { return this.baseLimit; }
            }

            public BLDepositLimitsEditable DefaultLimit
            {
                get { return this.defaultLimit; }
                set { this.defaultLimit = value; }
            }

            /// <summary>
            /// Read through the current baseLimit, so the value follows any later ChangeBaseLimit
            /// call.
            /// </summary>
            public BLBaseGUID PaymentSystemId
            {
                get { return this.baseLimit.PaymentSystemType.Selected; }
            }

            public string PaymentSystemName
            {
                get { return this.baseLimit.PaymentSystemType.ToString(); }
            }

            public BLBaseGUID CurrencyId
            {
                get { return this.baseLimit.Currency.Selected; }
            }

            public string CurrencyName
            {
                get { return this.baseLimit.Currency.ToString(); }
            }

            /// <summary>
            /// The money values are compared with Equals and the integer values with != or ==,
            /// against the base here and against defaultLimit in the Default properties.
            /// </summary>
            public bool IsMinSingleDepositAmountChanged
            {
                get { return !this.minSingleDepositAmount.Equals(this.baseLimit.MinSingleDepositAmount); }
            }

            public bool IsMaxSingleDepositAmountChanged
            {
                get { return !this.maxSingleDepositAmount.Equals(this.baseLimit.MaxSingleDepositAmount); }
            }

            public bool IsDepositsNumberLimitChanged
            {
                get { return this.depositsNumberLimit != this.baseLimit.DepositsNumberLimit; }
            }

            public bool IsDepositsAmountLimitChanged
            {
                get { return !this.depositsAmountLimit.Equals(this.baseLimit.DepositsAmountLimit); }
            }

            public bool IsLimitPeriodChanged
            {
                get { return this.limitPeriod != this.baseLimit.LimitPeriod; }
            }

            /// <summary>
            /// True if any one of the five values differs from the base, e.g. a LimitPeriod set to
            /// 30 over a base of 7 makes this true even if every other value matches.
            /// </summary>
            public bool HasChanges
            {
                get { return this.IsMinSingleDepositAmountChanged || this.IsMaxSingleDepositAmountChanged
                    || this.IsDepositsNumberLimitChanged || this.IsDepositsAmountLimitChanged || this.IsLimitPeriodChanged; }
            }

            public bool IsMinSingleDepositAmountDefault
            {
                get { return this.minSingleDepositAmount.Equals(this.defaultLimit.MinSingleDepositAmount); }
            }

            public bool IsMaxSingleDepositAmountDefault
            {
                get { return this.maxSingleDepositAmount.Equals(this.defaultLimit.MaxSingleDepositAmount); }
            }

            public bool IsDepositsNumberLimitDefault
            {
                get { return this.depositsNumberLimit == this.defaultLimit.DepositsNumberLimit; }
            }

            public bool IsDepositsAmountLimitDefault
            {
                get { return this.depositsAmountLimit.Equals(this.defaultLimit.DepositsAmountLimit); }
            }

            public bool IsLimitPeriodDefault
            {
                get { return this.limitPeriod == this.defaultLimit.LimitPeriod; }
            }

            /// <summary>
            /// Requires all five values to match the default; a single differing value makes it
            /// false.
            /// </summary>
            public bool IsDefault
            {
                get { return this.IsMinSingleDepositAmountDefault && this.IsMaxSingleDepositAmountDefault
                    && this.IsDepositsNumberLimitDefault && this.IsDepositsAmountLimitDefault && this.IsLimitPeriodDefault; }
            }

            public CurrencyMoney MinSingleDepositAmount
            {
                get { return this.minSingleDepositAmount; }
                set { this.minSingleDepositAmount = value; }
            }

            public CurrencyMoney MaxSingleDepositAmount
            {
                get { return this.maxSingleDepositAmount; }
                set { this.maxSingleDepositAmount = value; }
            }

            public int DepositsNumberLimit
            {
                get { return this.depositsNumberLimit; }
                set { this.depositsNumberLimit = value; }
            }

            public CurrencyMoney DepositsAmountLimit
            {
                get { return this.depositsAmountLimit; }
                set { this.depositsAmountLimit = value; }
            }

            public int LimitPeriod
            {
                get { return this.limitPeriod; }
                set { this.limitPeriod = value; }
            }
        }

        IFormatProvider formatProvider;
        ICollection<Limit> limits;
        Limit selectedLimit;
        BLUser user;
        bool editable;
        bool deletePersonalSettings;
        /// <summary>
        /// Public delegate fields rather than events, so any code holding the bean can assign,
        /// replace or invoke them directly.
        /// </summary>
        public SimpleHandler Save;
        public BoolHandler OnLoadCompleted;
        public BoolHandler OnSaveCompleted;

        public IFormatProvider FormatProvider
        {
            get { return this.formatProvider; }
            set { this.formatProvider = value; }
        }

        public ICollection<Limit> Limits
        {
            get { return this.limits; }
            set { this.limits = value; }
        }

        public Limit SelectedLimit
        {
            get { return this.selectedLimit; }
            set { this.selectedLimit = value; }
        }

        public bool Editable
        {
            get { return this.editable; }
            set { this.editable = value; }
        }

        public BLUser User
        {
            get { return this.user; }
            set { this.user = value; }
        }

        /// <summary>
        /// Only stored here; the bean itself never reads it.
        /// </summary>
        public bool DeletePersonalSettings
        {
            get { return this.deletePersonalSettings; }
            set { this.deletePersonalSettings = value; }
        }

        public bool IsPersonal
        {
            // ReferenceEquals checks for null without using any == overload BLUser might define; a
            // bean with no user is treated as not personal.
            get { return !ReferenceEquals(this.user, null); }
        }
    }
}
