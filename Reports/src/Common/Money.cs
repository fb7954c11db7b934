using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// Decimal amount tagged with a wallet GUID and, optionally, the pocket of the wallet; a null
    /// wallet means untagged. ExtendedPrecision shows more fraction digits.
    /// </summary>
    [Serializable]
    public struct Money : IComparable<Money>, IEquatable<Money>, IMoney, ISummableValue
    {
        public static readonly Money ZERO = new Money(Decimal.Zero);

        /// <summary>
        /// Sentinel wallet that compares by value against any wallet in CompareTo.
        /// </summary>
        public static readonly BLBaseGUID ANY_WALLET = new BLBaseGUID(-10, -10);

        public Money(Decimal value)
            : this(value, null, null, false)
        {
        }

        /// <summary>
        /// Zero in the wallet.
        /// </summary>
        public Money(BLBaseGUID wallet)
            : this(Decimal.Zero, wallet, false)
        {
        }

        /// <summary>
        /// An amount of the wallet that names no pocket is in its cash pocket.
        /// </summary>
        public Money(Decimal value, BLBaseGUID wallet, bool extendedPrecision = false)
            : this(value, wallet, wallet == null ? (PocketType?)null : PocketType.Cash, extendedPrecision)
        {
        }

        public Money(Decimal value, BLBaseGUID wallet, PocketType? pocket, bool extendedPrecision)
        {
            Value = value;
            Wallet = wallet;
            Pocket = pocket;
            ExtendedPrecision = extendedPrecision;
        }

        public Decimal Value { get; }

        public BLBaseGUID Wallet { get; }

        public PocketType? Pocket { get; }

        public bool ExtendedPrecision { get; }

        IComparable IMoney.MoneyType => Wallet;

        /// <summary>
        /// True only for zero with no wallet; a zero in a set wallet is not empty.
        /// </summary>
        public bool IsZero => Value == Decimal.Zero && Wallet == null;

        private bool IsZeroValue => Value == Decimal.Zero;

        public TMoney CreateTransport()
        {
            return new TMoney
            {
                value = Value.PrepareDecimal(),
                wallet = Wallet?.CreateTransport()
            };
        }

        /// <summary>
        /// The same amount without its sign, in the same wallet and pocket.
        /// </summary>
        public Money Abs()
        {
            return With(Math.Abs(Value));
        }

        private Money With(Decimal value)
        {
            return new Money(value, Wallet, Pocket, ExtendedPrecision);
        }

        /// <summary>
        /// Same, both null, or either ANY_WALLET compares by value; otherwise orders by wallet,
        /// null first.
        /// </summary>
        public int CompareTo(Money other)
        {
            if (Equals(Wallet, other.Wallet) || Equals(Wallet, ANY_WALLET) || Equals(other.Wallet, ANY_WALLET))
                return Value.CompareTo(other.Value);
            if (Wallet == null)
                return -1;
            return Wallet.CompareTo(other.Wallet);
        }

        public int CompareTo(object value)
        {
            return CompareTo((Money)value);
        }

        public bool Equals(Money other)
        {
            return Value.Equals(other.Value) && Equals(Wallet, other.Wallet) && Pocket == other.Pocket;
        }

        public override bool Equals(object value)
        {
            return value is Money money ? Equals(money) : Value.Equals(value);
        }

        public override int GetHashCode()
        {
            return (Value.GetHashCode() * 397) ^ (Wallet != null ? Wallet.GetHashCode() : 0);
        }

        public static Money operator -(Money value)
        {
            return value.With(-value.Value);
        }

        /// <summary>
        /// Throws on a wallet mismatch; the result keeps the left operand's wallet, or the right
        /// one's when the left has none.
        /// </summary>
        public static Money operator +(Money d1, Money d2)
        {
            return Combine(d1, d2, d1.Value + d2.Value);
        }

        public static Money operator -(Money d1, Money d2)
        {
            return Combine(d1, d2, d1.Value - d2.Value);
        }

        public static Money operator *(Money d1, decimal d2)
        {
            return d1.With(d1.Value * d2);
        }

        public static Money operator /(Money d1, decimal d2)
        {
            return d1.With(d1.Value / d2);
        }

        /// <summary>
        /// Zeros are equal whatever their wallet; nonzero values must also match wallet.
        /// </summary>
        public static bool operator ==(Money d1, Money d2)
        {
            return d1.IsZeroValue && d2.IsZeroValue || d1.Value == d2.Value && Equals(d1.Wallet, d2.Wallet);
        }

        public static bool operator !=(Money d1, Money d2)
        {
            return !(d1 == d2);
        }

        public static bool operator <(Money d1, Money d2)
        {
            CheckWallet(d1, d2);
            return d1.Value < d2.Value;
        }

        public static bool operator <=(Money d1, Money d2)
        {
            CheckWallet(d1, d2);
            return d1.Value <= d2.Value;
        }

        public static bool operator >(Money d1, Money d2)
        {
            CheckWallet(d1, d2);
            return d1.Value > d2.Value;
        }

        public static bool operator >=(Money d1, Money d2)
        {
            CheckWallet(d1, d2);
            return d1.Value >= d2.Value;
        }

        private static Money Combine(Money d1, Money d2, decimal value)
        {
            CheckWallet(d1, d2);
            Money owner = d1.Wallet == null ? d2 : d1;
            return new Money(value, owner.Wallet, owner.Pocket, d1.ExtendedPrecision || d2.ExtendedPrecision);
        }

        /// <summary>
        /// Wallets are checked only when both sides are nonzero and tagged, so zero or an untagged
        /// amount goes with any wallet.
        /// </summary>
        private static void CheckWallet(Money d1, Money d2)
        {
            if (d1.IsZeroValue || d2.IsZeroValue || d1.Wallet == null || d2.Wallet == null
                || Equals(d1.Wallet, ANY_WALLET) || Equals(d2.Wallet, ANY_WALLET))
                return;
            if (!Equals(d1.Wallet, d2.Wallet))
                throw new TorsatraException(string.Format("Operands have different wallets: {0} and {1}", d1.Wallet, d2.Wallet));
        }

        IMoney IMoney.Add(IMoney money)
        {
            return this + (Money)money;
        }

        IMoney IMoney.Clone(decimal value)
        {
            return With(value);
        }

        /// <summary>
        /// Amounts of one wallet and pocket sum together.
        /// </summary>
        public ISummableValueKey Key => new SummableMoneyKey(Wallet, Pocket);

        public ISummableValue Add(ISummableValue value)
        {
            return this + (Money)value;
        }

        public ISummableValue Divide(int count)
        {
            return With(Value / count);
        }

        public override string ToString()
        {
            return Value.ToString(ExtendedPrecision ? "n4" : "n2");
        }

        public string ToString(IFormatProvider provider)
        {
            return ToString(null, provider);
        }

        /// <summary>
        /// Falls back to plain formatting when the provider gives no custom formatter.
        /// </summary>
        public string ToString(string format, IFormatProvider provider)
        {
            var formatter = provider?.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
            return formatter == null ? ToString() : formatter.Format(format, this, provider);
        }
    }
}
