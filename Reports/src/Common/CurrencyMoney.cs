/*
 * Decimal amount tagged with an optional currency GUID, used in reports as money that can be
 * summed, compared and formatted. Arithmetic operators require matching currencies through
 * CheckCurrency and keep the left operand's currency, while the ordering operators skip that check
 * when either side is zero. The ANY_CURRENCY marker lets CompareTo order amounts by value whatever
 * the other side's currency. Each constructed instance carries a SummableCurrencyMoneyKey built
 * from its currency, so summing code can group values by currency.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    public struct CurrencyMoney : IComparable<CurrencyMoney>, IEquatable<CurrencyMoney>, IMoney, ISummableValue
    {
        /// <summary>
        /// ZERO has no currency, so CheckCurrency accepts it only against other currency-less
        /// values, although == treats it as equal to any zero amount.
        /// </summary>
        public static readonly CurrencyMoney ZERO = new CurrencyMoney(Decimal.Zero);

        private readonly Decimal cbl;

        /// <summary>
        /// Marker currency set by ParseAnyCurrency. CompareTo compares by value when either side
        /// has it, but CheckCurrency treats it as an ordinary distinct currency.
        /// </summary>
        public static readonly BLBaseGUID ANY_CURRENCY = new BLBaseGUID(-10, -10);

        public CurrencyMoney(Decimal decimalValue)
        {
            this.cbl = decimalValue;
            this.Currency = null;
            Key = new SummableCurrencyMoneyKey(null);
        }

        public CurrencyMoney(Decimal decimalValue, BLBaseGUID currency)
        {
            this.cbl = decimalValue;
            this.Currency = currency;
            Key = new SummableCurrencyMoneyKey(currency);
        }

        /// <summary>
        /// A null transport gives zero with no currency, and a null value keeps the currency but
        /// gives zero. The key is built after the branches so it reflects the final currency.
        /// </summary>
        public CurrencyMoney(TCurrencyMoney currencyMoney)
        {
            if (currencyMoney == null)
            {
                this.cbl = Decimal.Zero;
                this.Currency = null;
            }
            else if (currencyMoney.value == null)
            {
                this.cbl = Decimal.Zero;
                this.Currency = TLConverterBase.GetBaseGUID(currencyMoney.currency);
            }
            else
            {
                this.cbl = TLConverter.GetDecimal(currencyMoney.value);
                this.Currency = TLConverterBase.GetBaseGUID(currencyMoney.currency);
            }
            Key = new SummableCurrencyMoneyKey(Currency);
        }

        public readonly Decimal Value
        {
            get { return this.cbl; }
        }

        public BLBaseGUID Currency { get; }

        /// <summary>
        /// Checks only the value and ignores the currency; IsZero below also requires a null
        /// currency.
        /// </summary>
        private bool IsZeroValue
        {
            get { return Value == Decimal.Zero; }
        }

        /// <summary>
        /// Builds the transport form, converting value and currency through TLConverter; a null
        /// currency is passed to PrepareGuid as is.
        /// </summary>
        public TCurrencyMoney CreateTransport()
        {
            return new TCurrencyMoney
            {
                value = TLConverter.PrepareDecimal(Value),
                currency = TLConverter.PrepareGuid(Currency)
            };
        }

        public object Clone()
        {
            return new CurrencyMoney(this.Value, this.Currency);
        }

        /// <summary>
        /// Equal currencies (both null included), or ANY_CURRENCY on either side, compare by value;
        /// otherwise the order follows the currency, and a null currency on this side sorts first.
        /// Example: 5 in ANY_CURRENCY against 3 in currency X gives 1.
        /// </summary>
        public int CompareTo(CurrencyMoney other)
        {
            if (Currency == null && other.Currency == null ||
                (Equals(Currency, other.Currency) || Currency?.Equals(ANY_CURRENCY) == true ||
                 other.Currency?.Equals(ANY_CURRENCY) == true))
            {
                return this.Value.CompareTo(other.Value);
            }

            if (Currency == null) return -1;
            return Currency.CompareTo(other.Currency);
        }

        public int CompareTo(object value)
        {
            // The unboxing cast throws InvalidCastException for another type and
            // NullReferenceException for null.
            return CompareTo((CurrencyMoney)value);
        }

        public bool Equals(CurrencyMoney other)
        {
            // Exact equality needs both value and currency to match, so zero in two currencies is
            // unequal here, even though == calls them equal.
            return this.Value.Equals(other.Value) && Equals(Currency, other.Currency);
        }

        public override bool Equals(object value)
        {
            if (value is CurrencyMoney)
            {
                CurrencyMoney cbl = (CurrencyMoney)value;
                return this.Equals(cbl);
            }

            // A non-CurrencyMoney argument is compared against the bare decimal, so a boxed
            // decimal with the same value counts as equal whatever the currency.
            return this.Value.Equals(value);
        }

        public override int GetHashCode()
        {
            // The value hash is multiplied by 397 before it is XORed with the currency hash; a
            // null currency contributes 0.
            return (this.Value.GetHashCode()*397) ^ (Currency != null ? Currency.GetHashCode() : 0);
        }

        public static CurrencyMoney ParseAnyCurrency(object objectValue)
        {
            // The parsed amount is tagged ANY_CURRENCY so CompareTo accepts it against any
            // currency; arithmetic with it still needs the same marker on the other side.
            return new CurrencyMoney(NumericUtils.ParseDecimal(objectValue), ANY_CURRENCY);
        }

        public static CurrencyMoney operator +(CurrencyMoney value)
        {
            return new CurrencyMoney(value.Value, value.Currency);
        }

        public static CurrencyMoney operator -(CurrencyMoney value)
        {
            return new CurrencyMoney(-value.Value, value.Currency);
        }

        public static CurrencyMoney operator ++(CurrencyMoney value)
        {
            return new CurrencyMoney(value.Value + Decimal.One, value.Currency);
        }

        public static CurrencyMoney operator --(CurrencyMoney value)
        {
            return new CurrencyMoney(value.Value - Decimal.One, value.Currency);
        }

        /// <summary>
        /// Currencies must match or both be null, and the result takes d1's currency. Example: 10 X
        /// + 5 X gives 15 X, while 10 X + 5 with no currency throws.
        /// </summary>
        public static CurrencyMoney operator +(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);

            return new CurrencyMoney(d1.Value + d2.Value, d1.Currency);
        }

        public static CurrencyMoney operator -(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);

            return new CurrencyMoney(d1.Value - d2.Value, d1.Currency);
        }

        public static CurrencyMoney operator *(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);

            return new CurrencyMoney(d1.Value * d2.Value, d1.Currency);
        }

        /// <summary>
        /// The currency check runs first, so mismatches still throw. A zero divisor then returns
        /// default(CurrencyMoney): value 0, null currency and a null Key, since default bypasses
        /// the constructors.
        /// </summary>
        public static CurrencyMoney operator /(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);

            if (d2.Value == Decimal.Zero)
                return default(CurrencyMoney);
            return new CurrencyMoney(d1.Value / d2.Value, d1.Currency);
        }

        /// <summary>
        /// Unlike /, a zero divisor here goes straight to decimal %, which throws
        /// DivideByZeroException.
        /// </summary>
        public static CurrencyMoney operator %(CurrencyMoney d1, CurrencyMoney d2)
        {
            CheckCurrency(d1, d2);

            return new CurrencyMoney(d1.Value % d2.Value, d1.Currency);
        }

        /// <summary>
        /// Any two zero amounts are equal whatever their currencies. Otherwise the static
        /// object.Equals boxes both sides and reaches the struct's Equals(object).
        /// </summary>
        public static bool operator ==(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (d1.IsZeroValue && d2.IsZeroValue)
                return true;

            return Equals(d1, d2);
        }

        public static bool operator !=(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (d1.IsZeroValue && d2.IsZeroValue)
                return false;

            return !Equals(d1, d2);
        }

        /// <summary>
        /// The currency is checked only when both sides are non-zero, so comparing against ZERO
        /// works for any currency. Example: 0 with no currency &lt; 5 X is true without a check.
        /// </summary>
        public static bool operator <(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckCurrency(d1, d2);
            }
            return (Decimal.Compare(d1.Value, d2.Value) < 0);
        }

        public static bool operator <=(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckCurrency(d1, d2);
            }

            return (Decimal.Compare(d1.Value, d2.Value) <= 0);
        }

        public static bool operator >(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckCurrency(d1, d2);
            }

            return (Decimal.Compare(d1.Value, d2.Value) > 0);
        }

        public static bool operator >=(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (!d1.IsZeroValue && !d2.IsZeroValue)
            {
                CheckCurrency(d1, d2);
            }

            return (Decimal.Compare(d1.Value, d2.Value) >= 0);
        }

        /// <summary>
        /// Two null currencies pass; a null against a non-null currency, or two different GUIDs,
        /// throws TorsatraException naming both.
        /// </summary>
        private static void CheckCurrency(CurrencyMoney d1, CurrencyMoney d2)
        {
            if (d1.Currency == null && d2.Currency == null)
                return;
            if (!Equals(d1.Currency, d2.Currency))
                throw new TorsatraException(string.Format("Operands have different currencies: {0} and {1}", d1.Currency, d2.Currency));
        }

        #region IDecimal Members

        /// <summary>
        /// The cast throws for non-CurrencyMoney arguments, and the currency rules of + apply.
        /// </summary>
        IMoney IMoney.Add(IMoney money)
        {
            return this + (CurrencyMoney) money;
        }

        /// <summary>
        /// Exposes the currency GUID as the comparable money type, or null when there is none.
        /// </summary>
        IComparable IMoney.MoneyType
        {
            get { return Currency; }
        }

        /// <summary>
        /// Stricter than IsZeroValue: a zero amount in a set currency is not IsZero.
        /// </summary>
        public bool IsZero
        {
            get { return Value == Decimal.Zero && Currency == null; }
        }

        public string ToString(IFormatProvider provider)
        {
            return ToString(null, provider);
        }

        IMoney IMoney.Clone(decimal value)
        {
            return new CurrencyMoney(value, Currency);
        }

        #endregion

        #region ISummableValue members

        /// <summary>
        /// Set from Currency in every constructor; values produced by default(CurrencyMoney) leave
        /// it null.
        /// </summary>
        public ISummableValueKey Key { get; }

        /// <summary>
        /// Uses the same cast and currency rules as IMoney.Add.
        /// </summary>
        public ISummableValue Add(ISummableValue value)
        {
            return this + (CurrencyMoney) value;
        }

        /// <summary>
        /// The int count is promoted to decimal, and a count of 0 throws DivideByZeroException.
        /// Example: 10 X divided by 4 gives 2.5 X.
        /// </summary>
        public ISummableValue Divide(int count)
        {
            return new CurrencyMoney(Value/count, Currency);
        }

        #endregion

        public override string ToString()
        {
            // Formats only the value, so the currency never appears in this text.
            return ServerFormatProvider.FormatDecimal(this.Value, false);
        }

        /// <summary>
        /// Falls back to the plain value text when there is no provider or no ICustomFormatter.
        /// Otherwise the formatter receives the whole struct, currency included, and decides the
        /// output.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            if (provider == null) return ToString();

            var formatter = (ICustomFormatter)provider.GetFormat(typeof(ICustomFormatter));
            if (formatter == null) return ToString();

            return formatter.Format(format, this, provider);
        }
    }
}
