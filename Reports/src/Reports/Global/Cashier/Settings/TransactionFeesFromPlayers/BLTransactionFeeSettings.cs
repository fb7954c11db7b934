/*
 * Holds one editable fee band. It is made either blank for a currency or from a TTransactionFee,
 * and turned back into a transport with CreateTransport. The form's grid binds to its properties
 * by name. CompareTo groups bands by currency code and orders them by lower bound.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers
{
    /// <summary>
    /// One fee band of a currency: a flat fee plus a percentage, kept between MinFee and MaxFee,
    /// for amounts between LowerBound and UpperBound. Bands sort by currency, then by their lower
    /// bound (an empty lower bound first).
    /// </summary>
    internal class BLTransactionFeeSettings : IComparable<BLTransactionFeeSettings>
    {
        /// <summary>
        /// Starts a blank band: currency active, not default, both bounds open, flat and percent
        /// fee 0, no min or max.
        /// </summary>
        public BLTransactionFeeSettings(BLBaseGUID currencyId, string currencyCode)
        {
            CurrencyId = currencyId;
            CurrencyCode = currencyCode;
            CurrencyActive = true;
        }

        public BLTransactionFeeSettings(TTransactionFee transport, string currencyCode)
            : this(transport.currency.GetBaseGUID(), currencyCode)
        {
            CurrencyActive = transport.currencyActive;
            Default = transport.@default;
            LowerBound = transport.lowerBound.GetDecimalNullable();
            UpperBound = transport.upperBound.GetDecimalNullable();
            // A missing flat or percent fee becomes 0, since these properties are not nullable.
            // Bounds and min/max fees keep null.
            FlatFee = transport.flatFee.GetDecimalNullable() ?? 0m;
            PercentFee = transport.percentFee.GetDecimalNullable() ?? 0m;
            MinFee = transport.minFee.GetDecimalNullable();
            MaxFee = transport.maxFee.GetDecimalNullable();
        }

        public BLBaseGUID CurrencyId { get; }

        public string CurrencyCode { get; }

        public bool CurrencyActive { get; set; }

        /// <summary>
        /// The band is one of the shared defaults rather than the player's own.
        /// </summary>
        public bool Default { get; set; }

        public decimal? LowerBound { get; set; }

        public decimal? UpperBound { get; set; }

        public decimal FlatFee { get; set; }

        public decimal PercentFee { get; set; }

        public decimal? MinFee { get; set; }

        public decimal? MaxFee { get; set; }

        /// <summary>
        /// The band holds no payment system, operation or user of its own. The caller supplies
        /// them, so one list of bands can be stamped for any pair and user.
        /// </summary>
        public TTransactionFee CreateTransport(BLBaseGUID paymentSystemId, BLBaseGUID operationTypeId, TUser user)
        {
            return new TTransactionFee
            {
                currency = CurrencyId.PrepareGuid(),
                currencyActive = CurrencyActive,
                @default = Default,
                lowerBound = LowerBound.PrepareDecimal(),
                upperBound = UpperBound.PrepareDecimal(),
                flatFee = FlatFee.PrepareDecimal(),
                percentFee = PercentFee.PrepareDecimal(),
                minFee = MinFee.PrepareDecimal(),
                maxFee = MaxFee.PrepareDecimal(),
                paymentSystem = paymentSystemId.PrepareGuid(),
                operationType = operationTypeId.PrepareGuid(),
                user = user
            };
        }

        public int CompareTo(BLTransactionFeeSettings other)
        {
            // Codes are compared ordinally: "EUR" sorts before "USD", and upper case sorts before
            // lower case.
            int byCurrency = string.Compare(CurrencyCode, other.CurrencyCode, StringComparison.Ordinal);
            if (byCurrency != 0)
                return byCurrency;
            // Nullable.Compare puts null before any value. Two USD bands with lower bounds null
            // and 0 order null first, and 0 comes before 100. Upper bounds are not compared, so
            // bands with equal currency and lower bound compare as equal.
            return Nullable.Compare(LowerBound, other.LowerBound);
        }
    }
}
