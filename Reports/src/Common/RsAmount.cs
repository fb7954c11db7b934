using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// An amount as a remote system reports it: a value in a currency of that system, shown with
    /// its ISO code when known instead of the server's own wallet formats.
    /// </summary>
    public struct RsAmount : IMoney
    {
        public RsAmount(decimal value, BLBaseGUID currency, string currencyIsoCode = null)
        {
            Value = value;
            Currency = currency;
            CurrencyIsoCode = currencyIsoCode;
        }

        /// <summary>
        /// Null transport gives zero with no currency.
        /// </summary>
        public RsAmount(TCurrencyMoney money)
            : this(TLConverter.GetDecimal(money?.value), TLConverterBase.GetBaseGUID(money?.currency))
        {
        }

        public decimal Value { get; }

        public BLBaseGUID Currency { get; }

        public string CurrencyIsoCode { get; }

        IComparable IMoney.MoneyType => Currency;

        public bool IsZero => Value == decimal.Zero && Currency == null;

        IMoney IMoney.Add(IMoney money)
        {
            return new RsAmount(Value + money.Value, Currency, CurrencyIsoCode);
        }

        IMoney IMoney.Clone(decimal value)
        {
            return new RsAmount(value, Currency, CurrencyIsoCode);
        }

        public int CompareTo(object obj)
        {
            return Value.CompareTo(((IMoney)obj).Value);
        }

        public override string ToString()
        {
            return ServerFormatProvider.FormatDecimal(Value);
        }

        public string ToString(IFormatProvider provider)
        {
            var formatter = provider?.GetFormat(typeof(ICustomFormatter)) as ICustomFormatter;
            return formatter?.Format(null, this, provider) ?? ToString();
        }
    }
}
