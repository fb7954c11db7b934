/*
 * Keys an amount by its currency, so two keys with equal currencies count as the same group for
 * both equality and hashing.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.SummableValue
{
    /// <summary>
    /// Key of an amount in a currency: amounts of one currency sum together.
    /// </summary>
    public class SummableCurrencyMoneyKey : ISummableValueKey, IEquatable<SummableCurrencyMoneyKey>
    {
        public SummableCurrencyMoneyKey(BLBaseGUID currency)
        {
            Currency = currency;
        }

        public BLBaseGUID Currency { get; }

        public bool Equals(SummableCurrencyMoneyKey other)
        {
            // Uses the static object.Equals, which also treats two null currencies as equal.
            return other != null && Equals(Currency, other.Currency);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as SummableCurrencyMoneyKey);
        }

        public override int GetHashCode()
        {
            // A null currency hashes to 0, which matches the null case in Equals.
            return Currency?.GetHashCode() ?? 0;
        }
    }
}
