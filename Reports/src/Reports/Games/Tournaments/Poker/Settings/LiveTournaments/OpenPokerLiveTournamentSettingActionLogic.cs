/*
 * Opens the live tournament setting window to create, clone, edit or view a poker or Chinese poker
 * setting. Public entry points first call a Show overload, which fills LiveTournamentSettingBean
 * with reference data and builds the view model and window. They then start an async load of used
 * tags, or of a stored setting, that finishes in OnLoad. The bean is shared state in both
 * directions: this class sets its data and callbacks (WalletChanged, Save, TournamentTypeChanged),
 * and the view raises them. Failures in the async void methods are caught and passed to
 * MessageHelper, because no caller can await them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.ChinesePoker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using NodaTime;
using FeatureManager = Com.Torsatra.ServiceManager.ReportsBase.FeatureManager;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments {
    internal class OpenPokerLiveTournamentSettingActionLogic {
        /// <summary>
        /// Shared with the view model. It carries reference data in and Save, WalletChanged and
        /// TournamentTypeChanged callbacks out.
        /// </summary>
        protected readonly LiveTournamentSettingBean bean;
        private readonly BLConstants constants;
        private readonly bool editSettingEnabled;
        private readonly FeatureManager featureManager;
        private readonly GameCategoriesService gameCategoriesService;
        private readonly PokerGamesFinder gamesFinder;
        private readonly BaseTournamentGamesService gamesService;
        private readonly PokerTournamentSettingRepository pokerTournamentSettingRepository;
        private readonly IServer server;
        private readonly BLSessionData sessionData;
        /// <summary>
        /// Keeps one setting per tournament type, so switching types back and forth returns the
        /// same instance instead of a fresh one.
        /// </summary>
        private readonly IDictionary<TournamentType, BLBaseTournamentSetting> tournamentSettings;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly bool viewSettingEnabled;
        private readonly WalletAttributes walletAttributes;
        /// <summary>
        /// Null until a Show overload runs. SetTournamentSetting and the OnLoad methods depend on
        /// it, so they must come after Show.
        /// </summary>
        private LiveTournamentSettingViewModel viewModel;

        public OpenPokerLiveTournamentSettingActionLogic(IServer server, string editPermission = null,
            string viewPermission = null) {
            this.server = server;
            sessionData = SessionDataCache.Instance[server];
            constants = sessionData.Constants;
            walletAttributes = WalletAttributes.General;

            gameCategoriesService = new PokerGameCategoriesService(sessionData.GamesConfig,
                constants.GameFilterCategories, constants.ClubGameTypes);

            gamesService = new PokerChineseTournamentGamesService(server);
            gamesFinder = new PokerGamesFinder(gamesService, walletAttributes, server);

            featureManager = FeatureManager.Instance;
            usedTagsRepository = new UsedTagsRepository(server);

            tournamentSettings = new Dictionary<TournamentType, BLBaseTournamentSetting>();
            pokerTournamentSettingRepository = new PokerTournamentSettingRepository(server);

            bean = new LiveTournamentSettingBean {
                WalletChanged = WalletChanged,
                Save = Save
            };

            // If either permission name is missing, both flags stay false, and Call then reports
            // the no-permission error.
            if (editPermission == null || viewPermission == null) {
                return;
            }

            editSettingEnabled = ReportsBase.Permissions.PermissionsUtils.Check(editPermission, server);
            viewSettingEnabled = ReportsBase.Permissions.PermissionsUtils.Check(viewPermission, server);
        }

        private TourneyTypes TourneyType => TourneyTypes.Live;

        protected BLBaseTournamentSetting TournamentSetting { get; private set; }

        /// <summary>
        /// Asks the repository for a single id and returns the first loaded object. If the load
        /// fails it returns null.
        /// </summary>
        private async Task<BLBaseTournamentSetting> LoadTournamentSetting(BLBaseGUID tournamentSettingId) {
            var args = await pokerTournamentSettingRepository.GetTournamentSettings(
                new [] {tournamentSettingId},
                typeof(BLPokerTournamentSettings));

            return args.IsLoaded ? args.Objects.Cast<BLBaseTournamentSetting>().First() : null;
        }

        /// <summary>
        /// Raised by the view when the user switches type. The first switch to a type creates and
        /// caches its setting; later switches reuse the cached one.
        /// </summary>
        protected void TournamentTypeChanged(TournamentType tournamentType) {
            bean.TournamentType = tournamentType;

            BLBaseTournamentSetting baseTournamentSetting;
            if (tournamentSettings.ContainsKey(tournamentType)) {
                baseTournamentSetting = tournamentSettings[tournamentType];
            } else {
                baseTournamentSetting = CreateTournamentSetting(tournamentType);
                tournamentSettings.Add(tournamentType, baseTournamentSetting);
            }

            SetTournamentSetting(baseTournamentSetting);
        }

        private void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting) {
            TournamentSetting = tournamentSetting;
            viewModel.SetTournamentSetting(tournamentSetting);
        }

        /// <summary>
        /// Every new setting gets the Live tourney type. Any tournament type other than Poker or
        /// Chinese throws.
        /// </summary>
        private BLBaseTournamentSetting CreateTournamentSetting(TournamentType tournamentType) {
            switch (tournamentType) {
                case TournamentType.Poker:
                    return new BLPokerTournamentSettings(server, TourneyType);
                case TournamentType.Chinese:
                    return new BLChinesePokerTournamentSetting(server, TourneyType);
                default:
                    throw new TorsatraException("Unsupported tournamentType: " + tournamentType);
            }
        }

        /// <summary>
        /// The games list always comes from the poker finder. Only the preselected game name
        /// depends on the type, which is resolved through a type-specific finder given the previous
        /// name. The selector reaches the view only if OnWalletChanged is set.
        /// </summary>
        private void WalletChanged(PocketWallet pocketWallet, string prevGameName) {
            var games = gamesFinder.GetGamesDictionary(pocketWallet.Wallet);
            string gameName;
            switch (bean.TournamentType) {
                case TournamentType.Poker:
                    gameName = gamesFinder.GetGameName(pocketWallet.Wallet, prevGameName);
                    break;
                case TournamentType.Chinese:
                    var gameFinder = new ChinesePokerGamesFinder(new ChinesePokerGamesService(server),
                        walletAttributes, server);
                    gameName = gameFinder.GetGameName(pocketWallet.Wallet, prevGameName);
                    break;
                default:
                    throw new TorsatraException($"Unsupported tournament type: {bean.TournamentType}");
            }

            var gameSelector = new GamesSingleSelector(games.Values.ToList(), gameName, gameCategoriesService);
            bean.OnWalletChanged?.Invoke(gameSelector);
        }

        /// <summary>
        /// Clamps a periodic schedule's start date to today in the schedule's own time zone; for
        /// example, a start three days in the past becomes today. Future dates and non-periodic
        /// schedules are left unchanged.
        /// </summary>
        private static void InitTournamentSetting(BLBaseTournamentSetting tournamentSetting) {
            var now = SystemClock.Instance.GetCurrentInstant().InZone(tournamentSetting.Schedule.TimeZone);
            var currentDate = now.Date;
            if (tournamentSetting.Schedule is BLBasePeriodicalSchedule basePeriodicalSchedule &&
                basePeriodicalSchedule.StartDate < currentDate) {
                basePeriodicalSchedule.StartDate = currentDate;
            }
        }

        /// <summary>
        /// Unlike View, editing clamps the start date before loading.
        /// </summary>
        private void Edit(BLBaseTournamentSetting tournamentSetting, string tournamentStatus) {
            Show(tournamentSetting, tournamentStatus, OperationType.Edit);
            OnLoadEditTournamentSetting(tournamentSetting);
        }

        public virtual void View(BLBaseTournamentSetting tournamentSetting, string tournamentStatus = null) {
            Show(tournamentSetting, tournamentStatus, OperationType.View);
            LoadData(tournamentSetting);
        }

        /// <summary>
        /// Unlike Call, Clone lets the user change the tournament type. The window opens first and
        /// the source setting loads afterwards.
        /// </summary>
        public void Clone(TournamentType tournamentType, BLBaseGUID tournamentSettingId) {
            bean.TournamentTypeChanged = TournamentTypeChanged;
            Show(tournamentType, OperationType.Clone);
            LoadCloneTournamentSettingData(tournamentSettingId);
        }

        protected void OnLoadEditTournamentSetting(BLBaseTournamentSetting tournamentSetting) {
            InitTournamentSetting(tournamentSetting);
            LoadData(tournamentSetting);
        }

        /// <summary>
        /// Operation and type are written to the bean before Init and before the view model is
        /// built, so both see them. Each window gets its own Messenger.
        /// </summary>
        protected void Show(TournamentType tournamentType, OperationType operationType) {
            bean.OperationType = operationType;
            bean.TournamentType = tournamentType;

            Init();

            var formatProvider = sessionData.ServerFormatProvider;
            var messenger = new DevExpress.Mvvm.Messenger();
            viewModel = new LiveTournamentSettingViewModel(messenger, formatProvider, bean);
            
            var window = new LiveTournamentSettingWindow(viewModel);
            if (bean.IsReadOnly) {
                WindowHelper.SetReadOnly(window);
            }

            window.Show();
        }

        private void Show(BLBaseTournamentSetting tournamentSetting, string tournamentStatus,
            OperationType operationType) {
            // A non-empty status passed in by the caller wins. Otherwise the setting's own Status
            // is converted to a dictionary id and shown as text. With neither, the empty or null
            // argument is stored as is.
            if (string.IsNullOrEmpty(tournamentStatus)) {
                if (tournamentSetting.Status.HasValue) {
                    var dictionary =
                        AllDictionaries.Instance.GetDictionary("DYID_TOURNAMENT_SETTINGS_STATUS", server);
                    var converter = new TourneySettingStatusEnumConverter(constants.TourneySettingsStatuses);
                    var tournamentSettingStatus = converter.CreateId(tournamentSetting.Status.Value);
                    bean.TournamentSettingStatus = dictionary[tournamentSettingStatus];
                } else {
                    bean.TournamentSettingStatus = tournamentStatus;
                }
            } else {
                bean.TournamentSettingStatus = tournamentStatus;
            }

            // The window's tournament type follows the loaded setting, not any caller choice.
            Show(tournamentSetting.TournamentType, operationType);
        }

        /// <summary>
        /// A setting can be edited only while its status is Virgin and it belongs to no series. An
        /// object that is not a tournament setting throws.
        /// </summary>
        private static bool IsEditable(object obj) {
            var baseTournamentSetting = obj as BLBaseTournamentSetting;
            if (baseTournamentSetting == null) {
                throw new TorsatraException("Unsupported live tournament type: " + obj.GetType());
            }

            return baseTournamentSetting.Status == TourneySettingStatus.Virgin &&
                   baseTournamentSetting.SeriesId == null;
        }

        /// <summary>
        /// Virtual, so subclasses can add bean data. Defaults are the session's default wallet and
        /// the Cash pocket type.
        /// </summary>
        protected virtual void Init() {
            bean.OnceSchedule = new BLOnceSchedule(server);

            bean.TournamentBreakTypes = constants.TournamentBreakType;

            bean.PasswordTypes = constants.PasswordTypes;

            bean.LanguagesDictionary = sessionData.Languages;

            bean.DefaultLanguageId = sessionData.Options.DefaultLanguageId;

            bean.TagsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TAGS), server);

            bean.Wallets = gamesFinder.GetWalletsDictionary();
            bean.PocketWalletCategories = new PocketWalletCategories(bean.Wallets.Keys.ToList(), server, false);

            bean.SelectedWalletId = sessionData.DefaultWalletType.Guid;
            bean.SelectedPocketType = PocketType.Cash;

            bean.Games = gamesService.GetAllGamesDictionary();
            bean.ClubGameTypes = constants.ClubGameTypes;

            bean.TimeZoneIds = sessionData.TimeZoneIds;
            bean.WebDocPageUrl = new WebDocPageUrl(server.Url);
        }

        /// <summary>
        /// A new setting always starts as Poker. The type can change later through the
        /// TournamentTypeChanged callback subscribed here.
        /// </summary>
        public void Create() {
            bean.TournamentTypeChanged = TournamentTypeChanged;
            Show(TournamentType.Poker, OperationType.Create);
            // Loads only the used tags; no stored setting is assigned here.
            LoadDataWhenCreate();
        }

        /// <summary>
        /// Order matters: cache the setting, apply tag data and defaults, then give the setting to
        /// the view model, and only then call viewModel.Init. Dictionary.Add throws
        /// ArgumentException if this type is already cached.
        /// </summary>
        private void OnLoad(BLBaseTournamentSetting tournamentSetting,
            IReadOnlyList<string> tournamentSettingData) {
            tournamentSettings.Add(tournamentSetting.TournamentType, tournamentSetting);
            OnLoad(tournamentSettingData);
            SetTournamentSetting(tournamentSetting);
            viewModel.Init();
        }

        private void OnLoad(IReadOnlyList<string> tournamentSettingData) {
            viewModel.SetData(tournamentSettingData);
            viewModel.SetDefault();
        }

        /// <summary>
        /// async void, so the try/catch is the only place a load failure is reported.
        /// </summary>
        private async void LoadData(BLBaseTournamentSetting tournamentSetting) {
            try {
                var tournamentSettingData = await LoadUsedTags();

                OnLoad(tournamentSetting, tournamentSettingData);
            } catch (Exception e) {
                MessageHelper.ProcessError(e);
            }
        }

        private async void LoadDataWhenCreate() {
            try {
                OnLoad(await LoadUsedTags());
            } catch (Exception e) {
                MessageHelper.ProcessError(e);
            }
        }

        private async void LoadCloneTournamentSettingData(BLBaseGUID tournamentSettingId) {
            try {
                var tournamentSetting = await LoadTournamentSetting(tournamentSettingId);

                // Clears the identifier so the copy no longer carries the source setting's Guid.
                // It then goes through the edit path, so the start date is clamped too.
                tournamentSetting.Guid = null;

                OnLoadEditTournamentSetting(tournamentSetting);
            } catch (Exception e) {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the tags could not be loaded. That null is passed
        /// on to viewModel.SetData.
        /// </summary>
        private async Task<IReadOnlyList<string>> LoadUsedTags() {
            var result = await usedTagsRepository.LoadUsedTags();
            return result.IsLoaded ? result.Value : null;
        }

        /// <summary>
        /// Edit takes precedence: it needs the edit permission and an editable setting. Otherwise
        /// the setting opens read-only when viewing is allowed. With neither, the thrown error is
        /// caught below and shown to the user.
        /// </summary>
        public async void Call(BLBaseGUID tournamentSettingId, string tournamentStatus) {
            try {
                var tournamentSetting = await LoadTournamentSetting(tournamentSettingId);

                if (editSettingEnabled && IsEditable(tournamentSetting)) {
                    Edit(tournamentSetting, tournamentStatus);
                    return;
                }

                if (viewSettingEnabled) {
                    View(tournamentSetting, tournamentStatus);
                    return;
                }

                throw new TorsatraException("Admin doesn't have permissions to open live tournament setting");
            } catch (Exception e) {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// Saves the current setting with BLLivePokerTournament as the type argument. Only the
        /// IsLoaded flag reaches the bean.
        /// </summary>
        protected virtual async void Save() {
            try {
                OnSave(await pokerTournamentSettingRepository.SetTournamentSetting(TournamentSetting,
                    typeof(BLLivePokerTournament)));
            } catch (Exception e) {
                MessageHelper.ProcessError(e);
            }
        }

        private void OnSave(AsyncCallEventArgs args) {
            OnSave(args.IsLoaded);
        }

        /// <summary>
        /// The null-conditional call makes this a no-op when no OnSave handler is attached.
        /// </summary>
        protected void OnSave(bool isLoaded) {
            bean.OnSave?.Invoke(isLoaded);
        }
    }
}
