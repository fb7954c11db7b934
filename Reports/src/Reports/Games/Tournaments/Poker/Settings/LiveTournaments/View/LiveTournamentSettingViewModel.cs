/*
 * A WPF view model for editing one live tournament setting. The bean connects it to its host in
 * both directions. The view model calls bean.TournamentTypeChanged and bean.WalletChanged when the
 * type or wallet changes. The bean calls back through OnWalletChanged, which installs a new game
 * selector, and OnSave. The host is expected to call SetTournamentSetting (with a loaded or a new
 * setting), SetData, SetDefault and Init. Save copies the edited fields back into the setting
 * being shown and builds its one-time schedule before invoking bean.Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View
{
    /// <summary>
    /// The live tournament setting editor: its type, name (in the default language), wallet, game,
    /// buy-in cost, start and tags. Save writes them into the setting shown and hands it to the
    /// bean's Save; the window closes when the server took it.
    /// </summary>
    internal class LiveTournamentSettingViewModel : AsyncSaveViewModel
    {
        private readonly LiveTournamentSettingBean bean;
        /// <summary>
        /// The setting being edited. It stays null until SetTournamentSetting runs, and Save needs
        /// it to be set.
        /// </summary>
        private BLBaseTournamentSetting tournamentSetting;
        private TournamentType tournamentType;
        private string name;
        private decimal buyIn;
        private PocketWallet selectedWallet;
        private GamesSingleSelector gamesSelector;

        /// <summary>
        /// Read-only mode turns off both editing and saving. Wallets is the flat list of every
        /// wallet from every pocket category.
        /// </summary>
        public LiveTournamentSettingViewModel(IMessenger messenger, IFormatProvider formatProvider, LiveTournamentSettingBean bean)
        {
            this.bean = bean;
            tournamentType = bean.TournamentType;
            IsReadOnly = bean.IsReadOnly;
            SaveEnabled = !bean.IsReadOnly;
            StartDateTimeViewModel = new StartDateTimeLiveTournamentViewModel(messenger, bean.TimeZoneIds);
            Wallets = bean.PocketWalletCategories.Categories.Values.SelectMany(wallets => wallets).ToList();
            TokenViewModel = new TokenViewModel { IsReadOnly = bean.IsReadOnly };
            // Whenever the bean reports a wallet change, the new game selector replaces the old
            // one, and that in turn refreshes Games.
            bean.OnWalletChanged = selector => GamesSelector = selector;
            bean.OnSave = OnSave;
        }

        public string Caption => bean.OperationType + " live tournament";

        public string Status => bean.TournamentSettingStatus;

        /// <summary>
        /// The type can be changed only while creating or cloning.
        /// </summary>
        public bool TournamentTypeEditable => bean.TournamentTypeChanged != null && !IsReadOnly;

        /// <summary>
        /// Only the Poker and Chinese types are offered.
        /// </summary>
        public IReadOnlyList<TournamentType> TournamentTypes { get; } = new[] { TournamentType.Poker, TournamentType.Chinese };

        public TournamentType TournamentType
        {
            get => tournamentType;
            set
            {
                // The bean is told only when the value actually changes, so setting the same type
                // again does nothing.
                if (SetPropertyValue(ref tournamentType, value))
                    bean.TournamentTypeChanged?.Invoke(value);
            }
        }

        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value);
        }

        public IReadOnlyList<PocketWallet> Wallets { get; }

        public PocketWallet SelectedWallet
        {
            get => selectedWallet;
            set
            {
                // Clearing the wallet does not notify the bean. A change sends the game selected
                // now, so the new wallet's selector can try to keep it.
                if (SetPropertyValue(ref selectedWallet, value) && value != null)
                    bean.WalletChanged?.Invoke(value, GamesSelector?.SelectedGameName);
            }
        }

        public GamesSingleSelector GamesSelector
        {
            get => gamesSelector;
            private set
            {
                SetPropertyValue(ref gamesSelector, value);
                // Games is computed from the selector, so its change notice has to be raised by
                // hand.
                OnPropertyChanged(nameof(Games));
            }
        }

        public IReadOnlyList<ComboDictionaryItem<string>> Games
            => GamesSelector?.GameCategoriesDictionary.Values.SelectMany(games => games).ToList();

        public decimal BuyIn
        {
            get => buyIn;
            set => SetPropertyValue(ref buyIn, value);
        }

        public StartDateTimeLiveTournamentViewModel StartDateTimeViewModel { get; }

        public TokenViewModel TokenViewModel { get; }

        public bool TagsVisible => bean.TagsFeatureEnabled;

        /// <summary>
        /// Shows the setting: a new one (its type just chosen) keeps what was typed, a loaded one
        /// fills the fields with its values.
        /// </summary>
        public void SetTournamentSetting(BLBaseTournamentSetting setting)
        {
            // A setting with no game name is treated as new. Only the type is shown for it, and
            // the name, buy-in and other fields the user typed are kept.
            bool loaded = setting.GameName != null;
            tournamentSetting = setting;
            // The field is written directly and the notice is raised by hand. This way
            // TournamentTypeChanged is not invoked again for a type that came from the setting
            // itself.
            tournamentType = setting.TournamentType;
            OnPropertyChanged(nameof(TournamentType));
            if (!loaded)
                return;
            // Uses the caption in the default language, falls back to any caption, and gives null
            // when there is no caption at all.
            Name = setting.Captions.TryGetValue(bean.DefaultLanguageId, out string caption) ? caption : setting.Captions.Values.FirstOrDefault();
            BuyIn = setting.TotalCost?.Value ?? 0;
            // Only a one-time schedule that has at least one start date fills the start. Otherwise
            // the editor keeps its current date.
            if (setting.Schedule is BLOnceSchedule once && once.StartDates.Any())
                StartDateTimeViewModel.SetDates(once.StartDates.First(), once.TimeZone);
            TokenViewModel.SelectedTags = setting.Tags ?? new string[0];
            // If no wallet matches the setting's cost wallet, the current wallet is kept.
            SelectedWallet = Wallets.FirstOrDefault(wallet => Equals(wallet.Wallet, setting.TotalCost?.Wallet)) ?? SelectedWallet;
            // The bean is notified with the setting's own game name as well, because the wallet
            // setter passes the previously selected game, or nothing when the wallet did not
            // change.
            bean.WalletChanged?.Invoke(SelectedWallet, setting.GameName);
        }

        /// <summary>
        /// Called once the loaded setting is shown: the setting's game is selected in its wallet.
        /// </summary>
        public void Init()
        {
            if (SelectedWallet != null && tournamentSetting != null)
                bean.WalletChanged?.Invoke(SelectedWallet, tournamentSetting.GameName);
        }

        /// <summary>
        /// The tags already used on the server, offered by the tags editor.
        /// </summary>
        public void SetData(IReadOnlyList<string> usedTags)
        {
            TokenViewModel.SetTags(usedTags ?? new string[0]);
        }

        /// <summary>
        /// A new setting of the chosen type in the default wallet, when none is shown yet.
        /// </summary>
        public void SetDefault()
        {
            // A new setting of the bean's type is requested only when nothing is shown yet.
            if (tournamentSetting == null)
                bean.TournamentTypeChanged?.Invoke(bean.TournamentType);
            if (SelectedWallet == null)
                SelectedWallet = Wallets.FirstOrDefault(wallet => Equals(wallet.Wallet, bean.SelectedWalletId)) ?? Wallets.FirstOrDefault();
        }

        protected override Task Save()
        {
            IServer server = tournamentSetting.Server;
            BLConstants constants = SessionDataCache.Instance[server].Constants;
            // Only the caption in the default language is overwritten, and the other languages
            // keep their captions.
            tournamentSetting.Captions[bean.DefaultLanguageId] = Name;
            tournamentSetting.GameName = GamesSelector?.SelectedGameName;
            // The pocket comes from the selected wallet, then from the bean's pocket type, and
            // falls back to Cash.
            tournamentSetting.Pocket = new PocketTypesEnumConverter(constants.WalletPocket).CreateId(SelectedWallet?.Pocket ?? bean.SelectedPocketType ?? PocketType.Cash);
            // The cost wallet is null when no wallet is selected.
            tournamentSetting.TotalCost = new Money(BuyIn, SelectedWallet?.Wallet);
            // While tags are hidden, the setting's existing tags are left as they were.
            if (TagsVisible)
                tournamentSetting.Tags = TokenViewModel.SelectedTags?.ToArray() ?? new string[0];

            // The setting's own one-time schedule is reused when it has one. Otherwise the bean's
            // schedule is used.
            var schedule = tournamentSetting.Schedule as BLOnceSchedule ?? bean.OnceSchedule;
            // If no time zone is selected, the schedule keeps its previous zone.
            schedule.TimeZone = StartDateTimeViewModel.TimeZoneViewModel.SelectedTimeZoneItem?.TimeZone ?? schedule.TimeZone;
            schedule.StartDates = new[] { StartDateTimeViewModel.StartDateTime };
            tournamentSetting.Schedule = schedule;
            // InZoneLeniently shifts a local time that falls in a daylight-saving gap forward and
            // maps an ambiguous time to the earlier offset before converting to UTC.
            tournamentSetting.LiveTournamentStartDate = StartDateTimeViewModel.StartDateTime.InZoneLeniently(schedule.TimeZone).ToDateTimeUtc();

            // The save itself is left to the bean, so this method completes synchronously.
            bean.Save?.Invoke();
            return Task.CompletedTask;
        }
    }
}
