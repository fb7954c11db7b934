/*
 * Shared state between EditCurrencyExchangeRateActionLogic and the edit form that receives it. The
 * logic fills in the default currency, the available retrievers, the loaded settings and a
 * baseline copy of each, and assigns Save and UpdateRate as commands that act on SelectedSettings.
 * The On… delegates carry results of loading, saving and rate updates back to whoever assigned
 * them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    internal class CurrencyExchangeRateBean
    {
        private List<BLCurrencyExchangeRateSettings> settingsList;
        /// <summary>
        /// Baseline copies keyed by currency id. The logic fills it after loading and replaces an
        /// entry after a successful save; edited instances are compared against it.
        /// </summary>
        private IDictionary<BLBaseGUID, BLCurrencyExchangeRateSettings> baseSettingsByCurrency;
        private BLBaseGUID defaultCurrencyId;
        private string defaultCurrencyName;
        private string defaultCurrencyCode;
        private IDictionary<string, BLCurrencyRateRetriver> currencyRateRetrivers;
        /// <summary>
        /// The settings that Save and UpdateRate both act on.
        /// </summary>
        private BLCurrencyExchangeRateSettings selectedSettings;

        public List<BLCurrencyExchangeRateSettings> SettingsList
        {
            get => settingsList;
            set => settingsList = value;
        }

        public BLBaseGUID DefaultCurrencyId
        {
            get => defaultCurrencyId;
            set => defaultCurrencyId = value;
        }

        public string DefaultCurrencyName
        {
            get => defaultCurrencyName;
            set => defaultCurrencyName = value;
        }

        public string DefaultCurrencyCode
        {
            get => defaultCurrencyCode;
            set => defaultCurrencyCode = value;
        }

        public IDictionary<string, BLCurrencyRateRetriver> CurrencyRateRetrivers
        {
            get => currencyRateRetrivers;
            set => currencyRateRetrivers = value;
        }

        public BLCurrencyExchangeRateSettings SelectedSettings
        {
            get => selectedSettings;
            set => selectedSettings = value;
        }

        public IDictionary<BLBaseGUID, BLCurrencyExchangeRateSettings> BaseSettingsByCurrency
        {
            get => baseSettingsByCurrency;
            set => baseSettingsByCurrency = value;
        }

        public Common.SimpleHandler Save;

        public Common.SimpleHandler UpdateRate;

        public BoolHandler OnSaveCompleted;

        public BoolHandler OnLoadCompleted;

        /// <summary>
        /// newRate is 0 whenever isLoaded is false.
        /// </summary>
        public delegate void UpdateRateCompletedHandler(bool isLoaded, BLCurrencyExchangeRateSettings settings,
            decimal newRate);

        public UpdateRateCompletedHandler OnUpdateRateCompleted;

        /// <summary>
        /// Set to the same instance as SelectedSettings when loading finds the currency the edit
        /// was opened for.
        /// </summary>
        public BLCurrencyExchangeRateSettings StartSettings { get; set; }

        /// <summary>
        /// Compares through BLCurrencyExchangeRateSettings.Equals, so changes to the update date or
        /// currency code alone do not count. BaseSettingsByCurrency must already be loaded.
        /// </summary>
        public bool HasChanges(BLCurrencyExchangeRateSettings settings)
        {
            return !baseSettingsByCurrency[settings.CurrencyId].Equals(settings);
        }
    }
}
