/*
 * Holds one currency's exchange rate as a base rate, a multiplier and optional buy and sell
 * factors, and converts it to and from a TCurrencyExchangeRate transport. It can be built with
 * every number at 1 for a given currency, from a transport where missing numbers fall back to 1,
 * or as a copy of another instance. RateWithMultiplier, BuyRate and SellRate are computed on each
 * read from the stored fields. IsValid checks those values against fixed bounds. Equals and
 * GetHashCode compare the currency and the five stored values but not RateValue.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class BLCurrencyExchangeRate : BLBase, ITransportable<TCurrencyExchangeRate>
    {
        /// <summary>
        /// Currency picker over the "DYID_CURRENCY" type list; its Selected value is the currency
        /// id used as a key by the settings and edit classes.
        /// </summary>
        private readonly TypesSelector currency;
        private decimal rate;
        private decimal multiplier;
        private decimal buyFactor;
        private decimal sellFactor;
        private bool hasBuyAndSellFactors;

        /// <summary>
        /// Starts every number at 1, so a new rate converts one to one and has no buy or sell
        /// spread until factors are set.
        /// </summary>
        public BLCurrencyExchangeRate(BLBaseGUID currency, IServer server)
            : base(server)
        {
            this.currency = TLConverter.GetTypesSelector("DYID_CURRENCY", server, currency);

            rate = 1;
            multiplier = 1;
            buyFactor = 1;
            sellFactor = 1;
            RateValue = 1;
            hasBuyAndSellFactors = false;
        }

        public BLCurrencyExchangeRate(TCurrencyExchangeRate transport, IServer server)
            : base(transport, server)
        {
            currency = TLConverter.GetTypesSelector("DYID_CURRENCY", server, transport.guid);
            // A null rate or multiplier in the transport becomes 1, so a partly filled transport
            // still yields a usable rate.
            rate = TLConverter.GetDecimalNullable(transport.rate) ?? 1;
            multiplier = TLConverter.GetDecimalNullable(transport.multiplier) ?? 1;
            // Must run after rate and multiplier are assigned, because RateWithMultiplier reads
            // those fields.
            RateValue = RateWithMultiplier;
            buyFactor = TLConverter.GetDecimalNullable(transport.buyFactor) ?? 1;
            sellFactor = TLConverter.GetDecimalNullable(transport.sellFactor) ?? 1;
            hasBuyAndSellFactors = transport.buyAndSellFactorsUsed;
        }

        public BLCurrencyExchangeRate(BLCurrencyExchangeRate exchangeRate)
            : base(exchangeRate.Server)
        {
            Guid = new BLGUID(exchangeRate.Guid);
            // Creates a new TypesSelector and a new BLGUID from the source, so changing the
            // selection on the copy does not change the source.
            currency = new TypesSelector(exchangeRate.currency);
            rate = exchangeRate.rate;
            multiplier = exchangeRate.multiplier;
            RateValue = RateWithMultiplier;
            buyFactor = exchangeRate.buyFactor;
            sellFactor = exchangeRate.sellFactor;
            hasBuyAndSellFactors = exchangeRate.hasBuyAndSellFactors;
        }

        public TypesSelector Currency
        {
            get => currency;
        }

        public BLBaseGUID CurrencyId
        {
            get => currency.Selected;
        }

        public decimal Rate
        {
            get => rate;
            set => rate = value;
        }

        public decimal Multiplier
        {
            get => multiplier;
            set => multiplier = value;
        }

        public bool HasBuyAndSellFactors
        {
            get => hasBuyAndSellFactors;
            set => hasBuyAndSellFactors = value;
        }

        public decimal BuyFactor
        {
            get => buyFactor;
            set => buyFactor = value;
        }

        public decimal SellFactor
        {
            get => sellFactor;
            set => sellFactor = value;
        }

        public decimal RateWithMultiplier => rate * multiplier;

        /// <summary>
        /// Plain stored value set once in each constructor; later changes to Rate or Multiplier do
        /// not update it. It is not sent by CreateTransport and not compared by Equals.
        /// </summary>
        public decimal RateValue { get; set; }

        /// <summary>
        /// Uses Rate without the multiplier. With rate 2 and buyFactor 0.98 this gives 1.96;
        /// IsValid and the row text multiply by Multiplier afterwards.
        /// </summary>
        public decimal BuyRate => Rate * buyFactor;

        public decimal SellRate => Rate * sellFactor;

        /// <summary>
        /// Sends the selected currency id and the five stored values; RateValue and the derived
        /// rates are not sent.
        /// </summary>
        public TCurrencyExchangeRate CreateTransport()
        {
            TCurrencyExchangeRate transport = new TCurrencyExchangeRate();

            transport.guid = TLConverter.PrepareSelected(currency);
            transport.rate = TLConverter.PrepareDecimal(rate);
            transport.multiplier = TLConverter.PrepareDecimal(multiplier);
            transport.buyFactor = TLConverter.PrepareDecimal(buyFactor);
            transport.sellFactor = TLConverter.PrepareDecimal(sellFactor);
            transport.buyAndSellFactorsUsed = hasBuyAndSellFactors;

            return transport;
        }

        /// <summary>
        /// Requires the exact same runtime type, so an instance of a derived class never equals a
        /// base instance.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((BLCurrencyExchangeRate) obj);
        }

        /// <summary>
        /// Decimals are compared by value, so 1.0 and 1.00 count as equal.
        /// </summary>
        protected bool Equals(BLCurrencyExchangeRate other)
        {
            return Equals(currency, other.currency) && rate == other.rate && multiplier == other.multiplier &&
                    buyFactor == other.buyFactor && sellFactor == other.sellFactor &&
                    hasBuyAndSellFactors.Equals(other.hasBuyAndSellFactors);
        }

        /// <summary>
        /// Mixes the same six fields Equals compares, multiplying by 397 between steps; unchecked
        /// lets the multiplication wrap instead of throwing on overflow.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = currency != null ? currency.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ rate.GetHashCode();
                hashCode = (hashCode * 397) ^ multiplier.GetHashCode();
                hashCode = (hashCode * 397) ^ buyFactor.GetHashCode();
                hashCode = (hashCode * 397) ^ sellFactor.GetHashCode();
                hashCode = (hashCode * 397) ^ hasBuyAndSellFactors.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Leaves currency null and all numbers 0, which is why GetHashCode tests currency for
        /// null.
        /// </summary>
        protected BLCurrencyExchangeRate()
        {
        }

        /// <summary>
        /// Bounds apply to Rate alone and to the buy and sell rates times the multiplier. With rate
        /// 2, multiplier 100, buyFactor 0.98 and sellFactor 1.02, the checks use 196 and 204, both
        /// within range, and 196 &lt; 204 holds, so the rate is valid. When HasBuyAndSellFactors is
        /// false the buy-below-sell rule is skipped, but the factors still scale the bounds checks.
        /// </summary>
        public bool IsValid
        {
            get
            {
                decimal minExchangeRate = .0000000001M;
                decimal maxExchangeRate = 10000000000M;
                decimal buyRateWithMultiplier = BuyRate * Multiplier;
                decimal sellRateWithMultiplier = SellRate * Multiplier;
                return
                    Rate >= minExchangeRate && Rate <= maxExchangeRate &&
                    buyRateWithMultiplier >= minExchangeRate && buyRateWithMultiplier <= maxExchangeRate &&
                    sellRateWithMultiplier >= minExchangeRate && sellRateWithMultiplier <= maxExchangeRate &&
                    (!HasBuyAndSellFactors || buyRateWithMultiplier < sellRateWithMultiplier);
            }
        }
    }
}
