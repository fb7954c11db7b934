/*
 * Builds one read-only row of the currency exchange rate report from a TCurrencyExchangeRateRow
 * transport. All display text is computed once in the constructor: the auto-update provider label,
 * the joined faces, and buy and sell texts in the form "multiplier currency for amount
 * default-currency". Currency codes and provider labels come from the session data cache for the
 * row's server. The attributed properties expose the stored values as columns, and
 * GetOrderProperties gives their order.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    [Serializable]
    [ClassVersion("1.0")]
    internal class BLCurrencyExchangeRateRow : BLReportBase
    {
        /// <summary>
        /// g10 prints at most ten significant digits. With multiplier 100 and rate 0.5 the text
        /// reads "100 &lt;currency code&gt; for 50 &lt;default currency code&gt;".
        /// </summary>
        private const string RATE_FORMAT = "{0:g10} {1} for {2:g10} {3}";

        private readonly BLCurrencyExchangeRate rate;
        private readonly bool hasWallet;
        private readonly string faces;
        private readonly string provider;
        private readonly string buyRate;
        private readonly string sellRate;
        private readonly string lastChangeDetails;

        protected BLCurrencyExchangeRateRow(TCurrencyExchangeRateRow transport, IServer server)
            : base(transport, server)
        {
            hasWallet = transport.hasWallet;
            rate = new BLCurrencyExchangeRate(transport.rate, server);
            lastChangeDetails = transport.lastChangeDetails;

            // Auto-update without a retriever name is rejected, except in test mode, where the row
            // is built and its provider shows "disabled".
            if (transport.autoUpdatable && string.IsNullOrEmpty(transport.retriverName) && !ClientSettingsConfig.Instance.IsTestMode)
            {
                throw new TorsatraException($"ambiguous exchange rate for currency {rate.Currency.GetCurrentItemText}: autoUpdate = {transport.autoUpdatable}, retriverName = {transport.retriverName}");
            }

            BLSessionData sessionData = SessionDataCache.Instance[server];

            // A provider label is looked up only when auto-update is on and a retriever name is
            // present; every other case shows "disabled".
            if (transport.autoUpdatable && !string.IsNullOrEmpty(transport.retriverName))
            {
                BLCurrencyRateRetriver retriver = SessionDataCache.Instance[server].RateRetrivers[transport.retriverName];
                provider = retriver.LabelDisplay;
            }
            else
            {
                provider = "disabled";
            }

            // When the transport has no faces the field stays null and the column is empty.
            if (transport.faces != null)
            {
                faces = string.Join(", ", transport.faces);
            }

            BLBaseGUID defaultCurrencyId = SessionDataCache.Instance[server].Options.DefaultCurrencyId;
            string defaultCurrencyCode = sessionData.GetCurrencyCode(defaultCurrencyId);
            string currencyCode = sessionData.GetCurrencyCode(rate.CurrencyId);
            // Uses BuyRate only when buy and sell factors are on, otherwise the plain rate. The
            // result is multiplied by Multiplier so the amount matches the number of units printed
            // first: multiplier 10, rate 3 and buy factor 0.9 give "10 <code> for 27 <default
            // code>".
            buyRate = string.Format(RATE_FORMAT, rate.Multiplier, currencyCode,
                    (rate.HasBuyAndSellFactors ? rate.BuyRate : rate.Rate) *
                    rate.Multiplier, defaultCurrencyCode);
            // Same as the buy text but with SellRate; with no factors both texts are identical.
            sellRate = string.Format(RATE_FORMAT, rate.Multiplier, currencyCode,
                    (rate.HasBuyAndSellFactors ? rate.SellRate : rate.Rate) *
                    rate.Multiplier, defaultCurrencyCode);
        }

        [CommonCategory]
        [DisplayText("Currency")]
        [Sort]
        public TypesSelector Currency
        {
            get => rate.Currency;
        }

        [CommonCategory]
        [DisplayText("Has wallet")]
        public bool HasWallet
        {
            get => hasWallet;
        }

        [CommonCategory]
        [DisplayText("Default")]
        public string Faces
        {
            get => faces;
        }

        [CommonCategory]
        [DisplayText("Auto update")]
        public string Provider
        {
            get => provider;
        }

        [CommonCategory]
        [DisplayText("Buy rate")]
        public string BuyRate
        {
            get => buyRate;
        }

        [CommonCategory]
        [DisplayText("Sell rate")]
        public string SellRate
        {
            get => sellRate;
        }

        [CommonCategory]
        [DisplayText("Last change details")]
        [MemoString]
        public string LastChangeDetails
        {
            get => lastChangeDetails;
        }

        public BLBaseGUID CurrencyId
        {
            get => rate.CurrencyId;
        }

        public override string GetCaption()
        {
            return "Currency Exchange Rates";
        }

        public override string[] GetOrderProperties()
        {
            // Entries must match the property names above exactly.
            return new string[] { "Currency", "HasWallet", "Faces", "Provider", "BuyRate", "SellRate", "LastChangeDetails" };
        }

        /// <summary>
        /// Leaves every field unset; the row then has no rate, and Currency and CurrencyId read
        /// through rate.
        /// </summary>
        protected BLCurrencyExchangeRateRow()
        {
        }
    }
}
