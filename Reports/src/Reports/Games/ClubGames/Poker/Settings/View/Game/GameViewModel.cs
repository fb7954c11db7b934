/*
 * Edits the game page of a poker table group and moves its values between the form and a
 * PokerTableGroupSetting. The editor is expected to call SetBoostMode or SetSettings first so that
 * Games holds the right list. It then calls SetDefault for a new group or SetEditMode/SetViewMode,
 * and Save to write the values back. Choosing a game rebuilds the seat choices and sends the other
 * pages, through the shared messenger, the game's meta type, name and type and whether the all-in
 * options apply. The option view models keep their own state; this page only switches their mode
 * and carries the ante and cap through load and save, while ValidateProperty holds the page's
 * rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Restraddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.RunItTwice;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Straddle;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game
{
    /// <summary>
    /// The game page of the table group editor: the game and its seats, the stakes (small and big
    /// blind), the buy-in range, the timeouts, the blind position and the rake
    /// structure, with the options placed on this page (ante, straddle, restraddle, run it twice,
    /// cap, flip-out, all-in or fold).
    /// </summary>
    internal class GameViewModel : BasePokerTableGroupViewModel
    {
        /// <summary>
        /// Channel for the messages SelectedGame sends when the game changes; the other table group
        /// pages receive them from it.
        /// </summary>
        private readonly IMessenger messenger;
        /// <summary>
        /// Supplies the game lists for normal and boost groups, looks a game up by name and gives
        /// the game type sent with GameChangedMessage.
        /// </summary>
        private readonly GameService gameService;
        private IReadOnlyList<BLBaseGame> games;
        private BLBaseGame selectedGame;
        /// <summary>
        /// Starts empty so that the SeatsList.Contains checks and Seats validation work before any
        /// game is chosen.
        /// </summary>
        private IReadOnlyList<int> seatsList = new List<int>();
        private int seats;
        private decimal lowStake;
        private decimal highStake;
        private decimal minBuyIn;
        private decimal maxBuyIn;
        private int actionTimeoutSeconds;
        private int initialTimeBankSeconds;
        private int additionalTimeBankSeconds;
        private BLBaseGUID selectedBlindPosition;

        public GameViewModel(
            IMessenger messenger,
            IFormatProvider formatProvider,
            TableGroupFeatureManagerService featureManagerService,
            PokerGameCategoriesService gameCategoriesService,
            RakeStructureSingleSelectionViewModel rakeStructureEditor,
            GameService gameService,
            BlindPositionGameService blindPositionGameService,
            AnteAdditionalViewModel anteViewModel,
            StraddleAdditionalViewModel straddleViewModel,
            RestraddleAdditionalViewModel restraddleViewModel,
            RunItTwiceAdditionalViewModel runItTwiceViewModel,
            CapAdditionalViewModel capViewModel,
            TimeoutsSettingsRepository timeoutsSettingsRepository,
            FlipoutViewModel flipoutViewModel,
            AllInOrFoldViewModel allInOrFoldViewModel)
        {
            this.messenger = messenger;
            this.gameService = gameService;
            RakeStructureEditor = rakeStructureEditor;
            AnteViewModel = anteViewModel;
            StraddleViewModel = straddleViewModel;
            RestraddleViewModel = restraddleViewModel;
            RunItTwiceViewModel = runItTwiceViewModel;
            CapViewModel = capViewModel;
            FlipoutViewModel = flipoutViewModel;
            AllInOrFoldViewModel = allInOrFoldViewModel;
            BlindPositions = blindPositionGameService.GetBlindPositions();
            // Until SetBoostMode runs, the non-boost games are offered.
            Games = gameService.GetGames(false);
        }

        public RakeStructureSingleSelectionViewModel RakeStructureEditor { get; }
        public AnteAdditionalViewModel AnteViewModel { get; }
        public StraddleAdditionalViewModel StraddleViewModel { get; }
        public RestraddleAdditionalViewModel RestraddleViewModel { get; }
        public RunItTwiceAdditionalViewModel RunItTwiceViewModel { get; }
        public CapAdditionalViewModel CapViewModel { get; }
        public FlipoutViewModel FlipoutViewModel { get; }
        public AllInOrFoldViewModel AllInOrFoldViewModel { get; }

        public GUIDDictionary BlindPositions { get; }

        /// <summary>
        /// Whether the group is a boost pool: its games are the boost games.
        /// </summary>
        public bool IsBoostMode { get; private set; }

        public IReadOnlyList<BLBaseGame> Games
        {
            get => games;
            private set => SetPropertyValue(ref games, value);
        }

        /// <summary>
        /// Choosing a game offers its seats (the most of them, unless the seats chosen still fit)
        /// and tells the other pages its kind.
        /// </summary>
        public BLBaseGame SelectedGame
        {
            get => selectedGame;
            set
            {
                // Returns early when SetPropertyValue reports no change, so setting the same game
                // again neither resets the seats nor sends messages.
                if (!SetPropertyValue(ref selectedGame, value))
                {
                    return;
                }

                var clubGame = value as BLBaseClubGame;
                // The range starts at MinSeats and holds MaxSeats - MinSeats + 1 numbers: MinSeats
                // 2 and MaxSeats 6 give 2, 3, 4, 5, 6. No game, or a game that is not a club game,
                // gets an empty list.
                SeatsList = clubGame == null ? new List<int>() : Enumerable.Range(clubGame.MinSeats, clubGame.MaxSeats - clubGame.MinSeats + 1).ToList();
                // A seat count that still fits is kept: moving from a 2 to 9 game with 6 seats to
                // a 2 to 6 game keeps 6, while 9 seats drop to 6, the last item. On an empty list
                // LastOrDefault gives 0.
                if (!SeatsList.Contains(Seats))
                {
                    Seats = SeatsList.LastOrDefault();
                }

                // The all-in options are for poker games (not for Chinese poker).
                var poker = value?.GameMetaType == GameMetaType.Poker;
                // With no game selected the pages are told GameMetaType.None and a null name, and
                // poker is false, so both all-in options are disabled.
                messenger.Send(new GameMetaTypeChangedMessage(value?.GameMetaType ?? GameMetaType.None));
                messenger.Send(new GameChangedMessage(value?.Name, gameService.GetGameType(value)));
                messenger.Send(new AllInOrFoldOptionEnabledMessage(poker));
                messenger.Send(new AllInCashoutOptionEnabledMessage(poker));
            }
        }

        public IReadOnlyList<int> SeatsList
        {
            get => seatsList;
            private set => SetPropertyValue(ref seatsList, value);
        }

        public int Seats
        {
            get => seats;
            set => SetPropertyValue(ref seats, value);
        }

        /// <summary>
        /// The small blind.
        /// </summary>
        public decimal LowStake
        {
            get => lowStake;
            set
            {
                // The big blind's rule compares it with the small blind, so changing the small
                // blind re-checks HighStake. Raising the small blind from 1 to 5 with a big blind
                // of 2 makes HighStake invalid without touching it.
                SetPropertyValue(ref lowStake, value);
                Validate(nameof(HighStake));
            }
        }

        /// <summary>
        /// The big blind.
        /// </summary>
        public decimal HighStake
        {
            get => highStake;
            set => SetPropertyValue(ref highStake, value);
        }

        public decimal MinBuyIn
        {
            get => minBuyIn;
            set
            {
                // MaxBuyIn's rule depends on MinBuyIn, so it is validated again whenever the
                // minimum changes.
                SetPropertyValue(ref minBuyIn, value);
                Validate(nameof(MaxBuyIn));
            }
        }

        public decimal MaxBuyIn
        {
            get => maxBuyIn;
            set => SetPropertyValue(ref maxBuyIn, value);
        }

        public int ActionTimeoutSeconds
        {
            get => actionTimeoutSeconds;
            set => SetPropertyValue(ref actionTimeoutSeconds, value);
        }

        public int InitialTimeBankSeconds
        {
            get => initialTimeBankSeconds;
            set => SetPropertyValue(ref initialTimeBankSeconds, value);
        }

        public int AdditionalTimeBankSeconds
        {
            get => additionalTimeBankSeconds;
            set => SetPropertyValue(ref additionalTimeBankSeconds, value);
        }

        /// <summary>
        /// Null leaves the blind position to the server.
        /// </summary>
        public BLBaseGUID SelectedBlindPosition
        {
            get => selectedBlindPosition;
            set => SetPropertyValue(ref selectedBlindPosition, value);
        }

        /// <summary>
        /// Builds a new array on every read; the order only decides the order in which the loops
        /// below visit the options.
        /// </summary>
        private IEnumerable<BasePokerTableGroupOptionViewModel> Options => new BasePokerTableGroupOptionViewModel[]
        {
            AnteViewModel, StraddleViewModel, RestraddleViewModel, RunItTwiceViewModel, CapViewModel, FlipoutViewModel, AllInOrFoldViewModel
        };

        /// <summary>
        /// A boost pool offers the boost games, any other group the others.
        /// </summary>
        public void SetBoostMode(bool boostMode)
        {
            IsBoostMode = boostMode;
            // Replaces the game list only; SelectedGame is left as it is, even when it is not in
            // the new list.
            Games = gameService.GetGames(boostMode);
        }

        /// <summary>
        /// The rake structures that the editor loaded beside the group.
        /// </summary>
        public void SetPresets(PokerTableGroupPresets presets)
        {
            // A null preset list gives the rake editor an empty list instead of null.
            RakeStructureEditor.SetItems(presets.RakeStructures?.Value ?? new BizLogic.DictionaryService.BLEntityItem[0]);
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            // Boost mode goes first so that Games is the right list before the game is looked up
            // and chosen.
            SetBoostMode(pokerTableGroupSetting.PokerTableAttributes.Contains(PokerTableAttribute.Boost));
            // The game is set before Seats, because setting it may reset Seats to the game's
            // largest count; the saved count then overrides that.
            SelectedGame = gameService.GetGame(pokerTableGroupSetting.GameName);
            Seats = pokerTableGroupSetting.Seats;
            // A missing stake or buy-in range loads as 0, which the small blind rule then reports.
            // LowStake is set before HighStake, so the HighStake check it triggers sees the old
            // big blind until the next line sets it.
            LowStake = pokerTableGroupSetting.Stake?.From ?? 0;
            HighStake = pokerTableGroupSetting.Stake?.To ?? 0;
            MinBuyIn = pokerTableGroupSetting.BuyIn?.From ?? 0;
            MaxBuyIn = pokerTableGroupSetting.BuyIn?.To ?? 0;
            // The cast cuts off fractions of a second: a timeout of 12.7 seconds shows as 12 and
            // is saved back as 12 seconds.
            ActionTimeoutSeconds = (int)pokerTableGroupSetting.ActionTimeout.TotalSeconds;
            InitialTimeBankSeconds = (int)pokerTableGroupSetting.InitialTimeBank.TotalSeconds;
            AdditionalTimeBankSeconds = (int)pokerTableGroupSetting.AdditionalTimeBank.TotalSeconds;
            SelectedBlindPosition = pokerTableGroupSetting.BlindPosition;
            RakeStructureEditor.SelectedKey = pokerTableGroupSetting.RakeStructureId;

            // Of the options only ante and cap are read from the group on this page, and Save
            // writes back the same two.
            AnteViewModel.SetAnte(pokerTableGroupSetting.Ante, pokerTableGroupSetting.AnteForAllMixedGames);
            CapViewModel.SetCap(pokerTableGroupSetting.Cap);
        }

        public override void SetDefault()
        {
            // A new group starts on the first game of the current list, which fills the seats with
            // its largest count; an empty list leaves no game, and SelectedGame validation reports
            // it.
            SelectedGame = Games.FirstOrDefault();
            foreach (var option in Options)
            {
                // Every option is switched on for a new group.
                option.EnableOption(true);
            }
        }

        public override void SetEditMode()
        {
            // Only the options change mode here; the page's own fields and the rake editor keep
            // their state.
            foreach (var option in Options)
            {
                option.SetEditMode(isEditMode: true);
            }
        }

        public override void SetViewMode()
        {
            // View mode locks the page, the rake editor and each option; nothing here unlocks them
            // again.
            IsReadOnly = true;
            RakeStructureEditor.IsReadOnly = true;
            foreach (var option in Options)
            {
                option.IsReadOnly = true;
            }
        }

        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            pokerTableGroupSetting.GameName = SelectedGame?.Name;
            pokerTableGroupSetting.Seats = Seats;
            // Stakes and buy-ins are always saved as new ranges, so a group loaded with no range
            // comes back as 0 to 0 if left untouched.
            pokerTableGroupSetting.Stake = new BLDecimalRange(LowStake, HighStake);
            pokerTableGroupSetting.BuyIn = new BLDecimalRange(MinBuyIn, MaxBuyIn);
            pokerTableGroupSetting.ActionTimeout = TimeSpan.FromSeconds(ActionTimeoutSeconds);
            pokerTableGroupSetting.InitialTimeBank = TimeSpan.FromSeconds(InitialTimeBankSeconds);
            pokerTableGroupSetting.AdditionalTimeBank = TimeSpan.FromSeconds(AdditionalTimeBankSeconds);
            pokerTableGroupSetting.BlindPosition = SelectedBlindPosition;
            pokerTableGroupSetting.RakeStructureId = RakeStructureEditor.SelectedKey;
            pokerTableGroupSetting.Ante = AnteViewModel.GetAnte();
            pokerTableGroupSetting.AnteForAllMixedGames = AnteViewModel.AnteForAllMixedGames;
            pokerTableGroupSetting.Cap = CapViewModel.GetCap();
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Each case has a when guard, so a property gets an error only while its guard holds;
            // a property not listed, or a valid value, yields nothing.
            switch (propertyName)
            {
                case nameof(SelectedGame) when SelectedGame == null:
                    yield return new ValidationError("Choose a game");
                    break;
                // Seats is checked against the list the current game offers, so a count loaded by
                // SetSettings that the game does not allow shows as an error.
                case nameof(Seats) when !SeatsList.Contains(Seats):
                    // With an empty SeatsList (no club game) the message reads between 0 and 0.
                    yield return new ValidationError($"Seats must be between {SeatsList.FirstOrDefault()} and {SeatsList.LastOrDefault()}");
                    break;
                case nameof(LowStake) when LowStake <= 0:
                    yield return new ValidationError("Small blind must be above 0");
                    break;
                // Equal blinds pass: small 2 and big 2 is valid, while big 1 against small 2
                // fails.
                case nameof(HighStake) when HighStake < LowStake:
                    yield return new ValidationError("Big blind must not be below the small blind");
                    break;
                case nameof(MaxBuyIn) when MaxBuyIn < MinBuyIn:
                    yield return new ValidationError("Max buy-in must not be below the min buy-in");
                    break;
                case nameof(ActionTimeoutSeconds) when ActionTimeoutSeconds <= 0:
                    yield return new ValidationError("Action timeout must be above 0");
                    break;
            }
        }
    }
}
