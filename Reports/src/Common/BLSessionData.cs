using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Faces;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// What the server sends for a session (getSessionData): its code tables and the formats of
    /// its amounts.
    /// </summary>
    public class BLSessionData
    {
        private readonly IDictionary<string, BLGameParametersWizardConfig> casinoGameWizardConfigs;

        public BLSessionData(TSessionData sessionData, IServer server)
        {
            Constants = new BLConstants(sessionData?.constants);
            formatProvider = new ServerFormatProvider(sessionData?.walletFormats, sessionData?.currencyFormats,
                sessionData?.walletTypes, Constants.WalletPocket);
            Dictionaries = new ServerDictionariesContainer(sessionData?.dictionaries ?? new TServerDictionaryRecord[0]);
            if (sessionData?.options != null)
                Options = new BLOptions(sessionData.options, Constants);
            GamesConfig = new BLGamesConfig(sessionData?.gameConfig, Constants.GameMetaTypes);
            if (sessionData?.prepaidCardsConfig != null)
                PrepaidCardsConfig = new BLPrepaidCardsConfig(sessionData.prepaidCardsConfig);
            DefaultLanguageId = TLConverterBase.GetBaseGUID(sessionData?.options?.defaultLanguageId);
            walletTypes = (sessionData?.walletTypes ?? new TWalletType[0])
                .ToDictionary(type => TLConverterBase.GetBaseGUID(type.guid), type => new BLWalletType(type));
            TimeZoneIds = (sessionData?.timezones ?? new TTimezone[0]).Select(timeZone => timeZone.id).ToList();
            Languages = (sessionData?.languages ?? new TLanguage[0]).Select(language => new BLLanguage(language))
                .ToDictionary(language => language.Guid);
            SessionClientTypes = (sessionData?.sessionClientTypes ?? new TSessionClientType[0])
                .Select(client => new BLSessionClientType(client)).ToList();
            AuditLogOperationTypes = sessionData?.auditLogOperationTypes ?? new TAuditLogOperationType[0];
            Countries = new GUIDDictionary((sessionData?.countries ?? new TCountryDictionaryEntry[0])
                .ToDictionary(country => TLConverterBase.GetBaseGUID(country.guid), country => country.name));
            RateRetrivers = (sessionData?.rateRetrivers ?? new TCurrencyRateRetriver[0]).Select(retriver => new BLCurrencyRateRetriver(retriver))
                .ToDictionary(retriver => retriver.Code);
            PaymentSystems = (sessionData?.paymentSystems ?? new TPaymentSystem[0]).Select(system => new BLPaymentSystem(system))
                .ToDictionary(system => system.Guid);
            FaceConfig = new BLFacesConfig(sessionData?.faces ?? new TFace[0], sessionData?.options?.defaultFaceName);
            ActivePlayersListColumnsConfig = (sessionData?.activePlayersListColumnsConfig ?? new TIdentifiableValuesGroup[0])
                .Select(group => new BLIdentifiableValuesGroup(group)).ToList();
            TopPlayersColumnsConfig = (sessionData?.topPlayersColumnsConfig ?? new TIdentifiableValuesGroup[0])
                .Select(group => new BLIdentifiableValuesGroup(group)).ToList();
            RemoteSystemsConfig = new BLRemoteSystemsConfig(sessionData?.remoteSystems ?? new TRemoteSystemItem[0]);
            RemoteSystemActivitiesConfig = new BLRemoteSystemActivitiesConfig(sessionData?.remoteSystemActivities ?? new TRemoteSystemActivity[0]);
            HistoryActionTypes = (sessionData?.historyActionTypes ?? new THandHistoryActionTypeConfig[0])
                .Select(config => new BLHandHistoryActionTypeConfig(config)).ToDictionary(config => config.Guid);
            casinoGameWizardConfigs = (sessionData?.casinoGameWizardConfigs ?? new TGameParametersWizardConfig[0])
                .ToDictionary(config => config.gameName, config => new BLGameParametersWizardConfig(config));
            EmailTemplateTypes = (sessionData?.emailTemplateTypes ?? new TEmailTemplateType[0]).Select(type => new BLEmailTemplateType(type))
                .ToDictionary(type => type.Guid);
            PlayerTransactionHistoryFilter = new BLTransactionHistoryFilterItems(sessionData?.playerTransactionHistoryFilter ?? new TTransactionHistoryFilterItems());
            AgentTransactionHistoryFilter = new BLTransactionHistoryFilterItems(sessionData?.agentTransactionHistoryFilter ?? new TTransactionHistoryFilterItems());
            QuickSeatCategories = (sessionData?.quickSeatCategories ?? new TQuickSeatCategoryConfig[0])
                .Select(category => new QuickSeatCategoryConfig(category, Constants)).ToDictionary(category => category.Guid);
        }

        /// <summary>
        /// The operation groups that the transaction history filters of players and of agents offer.
        /// </summary>
        public BLTransactionHistoryFilterItems PlayerTransactionHistoryFilter { get; }

        public BLTransactionHistoryFilterItems AgentTransactionHistoryFilter { get; }

        /// <summary>
        /// How each kind of action of a hand history is named and marked, by its id.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, BLHandHistoryActionTypeConfig> HistoryActionTypes { get; }

        private readonly IDictionary<BLBaseGUID, BLWalletType> walletTypes;
        private readonly ServerFormatProvider formatProvider;

        /// <summary>
        /// The languages of the server's texts, by id.
        /// </summary>
        public IDictionary<BLBaseGUID, BLLanguage> Languages { get; }

        /// <summary>
        /// The ids of the time zones the server offers for schedules.
        /// </summary>
        public IReadOnlyCollection<string> TimeZoneIds { get; }

        /// <summary>
        /// The clients through which players connect (web, mobile...).
        /// </summary>
        public IReadOnlyList<BLSessionClientType> SessionClientTypes { get; }

        /// <summary>
        /// The operations that the audit log records, each with its name and category.
        /// </summary>
        public IReadOnlyList<TAuditLogOperationType> AuditLogOperationTypes { get; }

        /// <summary>
        /// The server's faces, grouped by domain.
        /// </summary>
        public BLFacesConfig FaceConfig { get; }

        /// <summary>
        /// The kinds of email templates, by id.
        /// </summary>
        public IDictionary<BLBaseGUID, BLEmailTemplateType> EmailTemplateTypes { get; }

        /// <summary>
        /// The server's faces by name.
        /// </summary>
        public IDictionary<string, BLFace> FacesDictionary => FaceConfig.FacesDictionary;

        /// <summary>
        /// The server's dictionaries as it sent them.
        /// </summary>
        public ServerDictionariesContainer Dictionaries { get; }

        /// <summary>
        /// The player columns a requested active players list or top players report may show, by group.
        /// </summary>
        public IReadOnlyList<BLIdentifiableValuesGroup> ActivePlayersListColumnsConfig { get; }

        public IReadOnlyList<BLIdentifiableValuesGroup> TopPlayersColumnsConfig { get; }

        public BLConstants Constants { get; }

        /// <summary>
        /// The server's payment systems, by id.
        /// </summary>
        public IDictionary<BLBaseGUID, BLPaymentSystem> PaymentSystems { get; }

        /// <summary>
        /// The providers of currency exchange rates, by code.
        /// </summary>
        public IDictionary<string, BLCurrencyRateRetriver> RateRetrivers { get; }

        /// <summary>
        /// The countries the server knows, by id (SYNTH_COUNTRIES).
        /// </summary>
        public GUIDDictionary Countries { get; }

        public BLGamesConfig GamesConfig { get; }

        /// <summary>
        /// How the server numbers its prepaid cards; null when it sends no such settings.
        /// </summary>
        public BLPrepaidCardsConfig PrepaidCardsConfig { get; }

        /// <summary>
        /// The quick seat categories of the clients' lobby and the blocks each allows, by id.
        /// </summary>
        internal IReadOnlyDictionary<BLBaseGUID, QuickSeatCategoryConfig> QuickSeatCategories { get; }

        /// <summary>
        /// The remote systems that the server is joined to.
        /// </summary>
        public BLRemoteSystemsConfig RemoteSystemsConfig { get; }

        /// <summary>
        /// The activities that the remote systems report.
        /// </summary>
        public BLRemoteSystemActivitiesConfig RemoteSystemActivitiesConfig { get; }

        public BLBaseGUID DefaultLanguageId { get; }

        /// <summary>
        /// Which parts of the game's parameters may be edited; throws for a game the server sent
        /// no config for.
        /// </summary>
        public BLGameParametersWizardConfig GetCasinoGameWizardConfigs(string gameName)
        {
            return casinoGameWizardConfigs[gameName];
        }

        /// <summary>
        /// The wallet type of that id; throws for a wallet the server did not send.
        /// </summary>
        public BLWalletType GetWalletType(BLBaseGUID walletId)
        {
            return walletTypes[walletId];
        }

        /// <summary>
        /// The wallet types that the list of wallet kinds offers, by wallet id, in the server's order.
        /// </summary>
        public IDictionary<BLBaseGUID, BLWalletType> GetWalletTypes(WalletAttributes walletAttributes)
        {
            return walletTypes.Where(pair => walletAttributes.Contains(pair.Value.WalletAttribute))
                .ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// The names of the wallet types that the list of wallet kinds offers, by wallet id.
        /// </summary>
        public IReadOnlyDictionary<BLBaseGUID, string> GetWalletNames(WalletAttributes walletAttributes)
        {
            return GetWalletTypes(walletAttributes).ToDictionary(pair => pair.Key, pair => pair.Value.Name);
        }

        /// <summary>
        /// The wallet's code as its format provider gives it (the wallet type's short name).
        /// </summary>
        public string GetWalletCurrencyCode(BLBaseGUID walletId)
        {
            return formatProvider.GetWalletCurrencyCode(walletId);
        }

        /// <summary>
        /// The code of the server's default wallet; null when the options name none.
        /// </summary>
        public BLWalletType DefaultWalletType => GetWalletType(Options.DefaultWalletId);

        public string DefaultWalletCurrencyCode => Options?.DefaultWalletId == null ? null : GetWalletCurrencyCode(Options.DefaultWalletId);

        /// <summary>
        /// The wallet's code followed by the suffix of that pocket's wallet format.
        /// </summary>
        public string GetPocketWalletCurrencyCode(PocketType? pocket, BLBaseGUID walletId)
        {
            return formatProvider.GetPocketWalletCurrencyCode(pocket, walletId);
        }

        /// <summary>
        /// The server's defaults (language, currency, wallet, face, templates).
        /// </summary>
        public BLOptions Options { get; }

        /// <summary>
        /// Formats amounts with the server's wallet and currency formats.
        /// </summary>
        public IFormatProvider ServerFormatProvider => formatProvider;

        /// <summary>
        /// The codes of the server's currencies by currency id, e.g. "EUR".
        /// </summary>
        public IDictionary<BLBaseGUID, string> GetCurrencyCodes()
        {
            return formatProvider.GetCurrencyCodes();
        }

        /// <summary>
        /// The code of the currency, e.g. "EUR".
        /// </summary>
        public string GetCurrencyCode(BLBaseGUID currencyId)
        {
            return formatProvider.GetCurrencyCode(currencyId);
        }
    }
}
