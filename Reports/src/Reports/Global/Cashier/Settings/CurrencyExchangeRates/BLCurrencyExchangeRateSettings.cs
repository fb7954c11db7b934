/*
 * Holds the editable settings for one currency's exchange rate: the rate itself, whether it
 * updates automatically, which retriever supplies it, the last update date and the currency code.
 * It is built from a TCurrencyExchangeRateSettings transport or copied from another instance. The
 * copy gets its own rate object, so the edit logic can keep unchanged baseline copies and detect
 * edits through Equals. CreateTransport sends back only the id, rate, auto-update flag and
 * retriever name.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using TCurrencyExchangeRateSettings = Com.Torsatra.ServiceManager.TransportLayer.TCurrencyExchangeRateSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class BLCurrencyExchangeRateSettings : BLBase, ITransportable<TCurrencyExchangeRateSettings>
    {
        private BLCurrencyExchangeRate rate;
        private bool autoUpdatable;
        /// <summary>
        /// DateTime.MinValue marks a transport that carried no update date.
        /// </summary>
        private DateTime rateUpdateDate;
        private string retriverName;
        /// <summary>
        /// Looked up once at construction and never refreshed, even if the rate's currency
        /// selection changes later.
        /// </summary>
        private readonly string currencyCode;

        protected BLCurrencyExchangeRateSettings(TCurrencyExchangeRateSettings transport, IServer server)
            : base(transport, server)
        {
            rate = new BLCurrencyExchangeRate(transport.rate, server);
            autoUpdatable = transport.autoUpdatable;
            rateUpdateDate = transport.rateUpdateDate ?? DateTime.MinValue;
            // The retriever name is passed through PrepareString both on the way in and on the way
            // out in CreateTransport.
            retriverName = TLConverter.PrepareString(transport.retriverName);
            // Resolved through the session cache of the given server from the rate's selected
            // currency id.
            currencyCode = SessionDataCache.Instance[server].GetCurrencyCode(rate.CurrencyId);
        }

        public BLCurrencyExchangeRateSettings(BLCurrencyExchangeRateSettings settings)
            : base(settings.Server)
        {
            Guid = new BLGUID(settings.Guid);
            // Copies through the Rate property into a new BLCurrencyExchangeRate, so editing the
            // copy's rate leaves the source unchanged.
            rate = new BLCurrencyExchangeRate(settings.Rate);
            autoUpdatable = settings.autoUpdatable;
            rateUpdateDate = settings.rateUpdateDate;
            retriverName = settings.retriverName;
            currencyCode = settings.currencyCode;
        }

        public BLCurrencyExchangeRate Rate
        {
            get => rate;
            set => rate = value;
        }

        public TypesSelector Currency
        {
            get => rate.Currency;
        }

        public bool AutoUpdatable
        {
            get => autoUpdatable;
            set => autoUpdatable = value;
        }

        public DateTime RateUpdateDate
        {
            get => rateUpdateDate;
            set => rateUpdateDate = value;
        }

        public string RetriverName
        {
            get => retriverName;
            set => retriverName = value;
        }

        public string CurrencyCode
        {
            get => currencyCode;
        }

        public BLBaseGUID CurrencyId
        {
            get => rate.CurrencyId;
        }

        /// <summary>
        /// The update date and currency code are not sent.
        /// </summary>
        public TCurrencyExchangeRateSettings CreateTransport()
        {
            TCurrencyExchangeRateSettings transport = new TCurrencyExchangeRateSettings();

            transport.guid = TLConverter.PrepareGuid(base.Guid);
            transport.rate = rate.CreateTransport();
            transport.autoUpdatable = autoUpdatable;
            transport.retriverName = TLConverter.PrepareString(retriverName);

            return transport;
        }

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

            return Equals((BLCurrencyExchangeRateSettings) obj);
        }

        /// <summary>
        /// Compares the rate by value through BLCurrencyExchangeRate.Equals, plus the auto-update
        /// flag and retriever name; the update date, currency code and Guid are not compared.
        /// </summary>
        protected bool Equals(BLCurrencyExchangeRateSettings other)
        {
            return Equals(rate, other.rate) && autoUpdatable.Equals(other.autoUpdatable) &&
                    string.Equals(retriverName, other.retriverName);
        }

        /// <summary>
        /// Mixes rate, autoUpdatable, rateUpdateDate and retriverName with the same 397
        /// multiply-and-xor scheme, tolerating null for rate and retriverName.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = rate != null ? rate.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ autoUpdatable.GetHashCode();
                hashCode = (hashCode * 397) ^ rateUpdateDate.GetHashCode();
                hashCode = (hashCode * 397) ^ (retriverName != null ? retriverName.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
