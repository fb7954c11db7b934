/*
 * Backs a WPF settings screen for poker timeouts, delays and animation times, converting between
 * the TimeSpan-based editable settings object and the whole or fractional numbers shown in the
 * form. The constructor reads feature flags once from the feature manager. Load must run before
 * Save or the email template command, because it fetches the settings object that both of them
 * read and write. Init copies each stored value into a bound property and derives checkbox states
 * from zero or absent values, and Save reverses this, nulling each flag-gated group whose feature
 * is off. ValidateProperty reports a positive-value error for zero entries, limited to enabled
 * features and checked options.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using static Com.Torsatra.ServiceManager.Helpers.WebDocPages;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
	/// <summary>
	/// Save and ValidateProperty are overrides, so the inherited AsyncSaveViewModel code calls
	/// them; this class never calls either one itself.
	/// </summary>
	internal class PokerTimeoutsSettingsViewModel : AsyncSaveViewModel, IAsyncLoadViewModel
	{
		#region Data fields

		/// <summary>
		/// Backing fields hold values in the units the form shows: seconds for timeouts, delays and
		/// animations, and minutes for BuyInLimitPeriod and the table and boost kick-out times.
		/// Init sets them and Save reads them.
		/// </summary>
		int timeToShowMuckPocketCards;
		int timeToPostStraddle;
		int timeToBuyChips;
		int delayBeforeStartingFirstHand;
		/// <summary>
		/// Decimal rather than int, so fractional seconds such as 1.5 survive the round trip
		/// through Init and Save.
		/// </summary>
		decimal delayBetweenHands;
		decimal delayAfterBettingRound;
		decimal delayAfterBettingRoundWhenAllGoAllIn;
		int showBbjAnimation;
		decimal showKoAnimation;
		decimal showBountyJpAnimation;
		int showWinnersCombination;
		int buyInLimitPeriod;
		bool unregisterPlayersChecked;
		int unregisterLoggedOutPlayersFromSng;
		bool kickOutChecked;
		bool kickOutBoostChecked;
		int kickInactivePlayersFromTableAfterHands;
		int kickInactivePlayersFromTableAfterTime;
		int kickInactivePlayersFromBoostAfterTime;
		bool rematchHuSng;
		int timeToAcceptRejectRematch;
		bool playSameSng;
		int chineseDelayBetweenRounds;
		int chineseShowWinnersCombination;
		bool sendNotification;
		/// <summary>
		/// Ticket expiration reminder period: a count plus a unit chosen from PeriodTypes. Save
		/// writes them only while SendNotification is set.
		/// </summary>
		int periodCount;
		BLBaseGUID periodType;
		ObservableCollection<GuidItemViewModel> periodTypes;

		/// <summary>
		/// Editable settings fetched by Load, and null until then. Save writes the edited values
		/// back into this same instance before passing it to the service.
		/// </summary>
		BLPokerTimeoutsSettingsEditable settings;
		readonly TimeoutsSettingsService service;
		readonly WebDocPageUrl webDocPageUrl;
		string operationName;
		int timeoutToShowCanceledTournaments;

		#endregion

		#region Construction

		public PokerTimeoutsSettingsViewModel(TimeoutsSettingsService service, FeatureManager featureManager, IServer server)
		{
			this.service = service;
			// Help links are built from the connected server's URL.
			webDocPageUrl = new WebDocPageUrl(server.Url);
			// Feature flags are read only here. The getter-only properties never change
			// afterwards, so a different flag state needs a new view model. The flags decide which
			// fields Save writes and which fields ValidateProperty checks.
			PokerRingGamesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.POKER_RING_GAMES), server);
			BoostPokerFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BOOST_POKER), server);
			PokerTournamentsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.POKER_TOURNAMENTS), server);
			BadBeatJackpotFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BAD_BEAT_JACKPOT), server);
			ChinesePokerRingGamesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.CHINESE_POKER_RING_GAMES), server);
			TicketEnabled = featureManager.HasFeature(new Feature(FeatureKeys.TICKETS), server);
			EmailNotificationEnabled = featureManager.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
			BountyJackpotFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.BOUNTY_JACKPOT), server);
            KnockoutTournamentsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS), server);

            OpenCommand = new DelegateCommand<PokerTimeoutsSettingsType>(OnOpen);
			OpenHelpCommand = new DelegateCommand(OnOpenHelp);
			OpenEmailTemplateCommand = new DelegateCommand(OnOpenEmailTemplate);
			// OperationName reads Edit when the service allows template editing and View
			// otherwise.
			OperationName = service.EditTemplateEnabled ? "Edit" : "View";
		}

		#endregion
		

		#region Properties

		/// <summary>
		/// OpenCommand takes a PokerTimeoutsSettingsType parameter that selects the documentation
		/// page; the other two commands take none.
		/// </summary>
		public ICommand OpenCommand { get; }
		public ICommand OpenHelpCommand { get; }
		public ICommand OpenEmailTemplateCommand { get; }

		public int TimeoutToShowCanceledTournaments
		{
		    get { return timeoutToShowCanceledTournaments; }
		    set { this.SetPropertyValue(ref timeoutToShowCanceledTournaments, value); }
		}

		public int TimeToShowMuckPocketCards
		{
			get { return timeToShowMuckPocketCards; }
			set { this.SetPropertyValue(ref timeToShowMuckPocketCards, value); }
		}

		public int TimeToPostStraddle
		{
			get { return timeToPostStraddle; }
			set { this.SetPropertyValue(ref timeToPostStraddle, value); }
		}

		public int TimeToBuyChips
		{
			get { return timeToBuyChips; }
			set { this.SetPropertyValue(ref timeToBuyChips, value); }
		}

		public int DelayBeforeStartingFirstHand
		{
			get { return delayBeforeStartingFirstHand; }
			set { this.SetPropertyValue(ref delayBeforeStartingFirstHand, value); }
		}

		public decimal DelayBetweenHands
		{
			get { return delayBetweenHands; }
			set { this.SetPropertyValue(ref delayBetweenHands, value); }
		}

		public decimal DelayAfterBettingRound
		{
			get { return delayAfterBettingRound; }
			set { this.SetPropertyValue(ref delayAfterBettingRound, value); }
		}

		public decimal DelayAfterBettingRoundWhenAllGoAllIn
		{
			get { return delayAfterBettingRoundWhenAllGoAllIn; }
			set { this.SetPropertyValue(ref delayAfterBettingRoundWhenAllGoAllIn, value); }
		}

		public int ShowBbjAnimation
		{
			get { return showBbjAnimation; }
			set { this.SetPropertyValue(ref showBbjAnimation, value); }
		}

		public decimal ShowKoAnimation
		{
			get { return showKoAnimation; }
			set { this.SetPropertyValue(ref showKoAnimation, value); }
		}

		public decimal ShowBountyJpAnimation
		{
			get { return showBountyJpAnimation; }
			set { this.SetPropertyValue(ref showBountyJpAnimation, value); }
		}

		public int ShowWinnersCombination
		{
			get { return showWinnersCombination; }
			set { this.SetPropertyValue(ref showWinnersCombination, value); }
		}

		public int BuyInLimitPeriod
		{
			get { return buyInLimitPeriod; }
			set { this.SetPropertyValue(ref buyInLimitPeriod, value); }
		}

		public bool UnregisterPlayersChecked
		{
			get { return unregisterPlayersChecked; }
			set
			{
				// OnUnregisterPlayersChecked runs only when SetPropertyValue returns true, so
				// assigning the value the field already holds triggers nothing extra.
				if (this.SetPropertyValue(ref unregisterPlayersChecked, value))
					OnUnregisterPlayersChecked();
			}
		}

		/// <summary>
		/// Unchecking re-runs validation for the dependent count. Its rule applies only while the
		/// box is checked, so an error shown earlier for a zero value can now clear.
		/// </summary>
		void OnUnregisterPlayersChecked()
		{
			if (!UnregisterPlayersChecked)
				Validate(nameof(UnregisterLoggedOutPlayersFromSng));
		}

		public int UnregisterLoggedOutPlayersFromSng
		{
			get { return unregisterLoggedOutPlayersFromSng; }
			set { this.SetPropertyValue(ref unregisterLoggedOutPlayersFromSng, value); }
		}

		public bool KickOutChecked
		{
			get { return kickOutChecked; }
			set
			{
				if (this.SetPropertyValue(ref kickOutChecked, value))
					OnKickOutChecked();
			}
		}

		public bool KickOutBoostChecked
		{
			get { return kickOutBoostChecked; }
			set
			{
				if (this.SetPropertyValue(ref kickOutBoostChecked, value))
					OnKickOutBoostChecked();
			}
		}

		/// <summary>
		/// Both table kick-out fields are validated only while KickOutChecked is set, so clearing
		/// the box re-validates them and lets stale zero-value errors clear.
		/// </summary>
		void OnKickOutChecked()
		{
			if (!KickOutChecked)
			{
				Validate(nameof(KickInactivePlayersFromTableAfterTime));
				Validate(nameof(KickInactivePlayersFromTableAfterHands));
			}
		}

		/// <summary>
		/// Same pattern for the boost kick-out time, whose rule also depends on its checkbox.
		/// </summary>
		void OnKickOutBoostChecked()
		{
			if (!KickOutBoostChecked)
				Validate(nameof(KickInactivePlayersFromBoostAfterTime));
		}

		public int KickInactivePlayersFromTableAfterHands
		{
			get { return kickInactivePlayersFromTableAfterHands; }
			set { this.SetPropertyValue(ref kickInactivePlayersFromTableAfterHands, value); }
		}

		public int KickInactivePlayersFromTableAfterTime
		{
			get { return kickInactivePlayersFromTableAfterTime; }
			set { this.SetPropertyValue(ref kickInactivePlayersFromTableAfterTime, value); }
		}

		public int KickInactivePlayersFromBoostAfterTime
		{
			get { return kickInactivePlayersFromBoostAfterTime; }
			set { this.SetPropertyValue(ref kickInactivePlayersFromBoostAfterTime, value); }
		}

		public bool RematchHuSng
		{
			get { return rematchHuSng; }
			set { this.SetPropertyValue(ref rematchHuSng, value); }
		}

		public int TimeToAcceptRejectRematch
		{
			get { return timeToAcceptRejectRematch; }
			set { this.SetPropertyValue(ref timeToAcceptRejectRematch, value); }
		}

		public bool PlaySameSng
		{
			get { return playSameSng; }
			set { this.SetPropertyValue(ref playSameSng, value); }
		}

		public int ChineseDelayBetweenRounds
		{
			get { return chineseDelayBetweenRounds; }
			set { this.SetPropertyValue(ref chineseDelayBetweenRounds, value); }
		}

		public int ChineseShowWinnersCombination
		{
			get { return chineseShowWinnersCombination; }
			set { this.SetPropertyValue(ref chineseShowWinnersCombination, value); }
		}

		public bool PokerRingGamesFeatureEnabled { get; }
		public bool BoostPokerFeatureEnabled { get; }
		public bool PokerTournamentsFeatureEnabled { get; }
		public bool BadBeatJackpotFeatureEnabled { get; }
		public bool ChinesePokerRingGamesFeatureEnabled { get; }

		public bool SendNotification
		{
			get { return sendNotification; }
			set { this.SetPropertyValue(ref sendNotification, value); }
		}

		public int PeriodCount
		{
			get { return periodCount; }
			set { this.SetPropertyValue(ref periodCount, value); }
		}

		public BLBaseGUID PeriodType
		{
			get { return periodType; }
			set { this.SetPropertyValue(ref periodType, value); }
		}

		public ObservableCollection<GuidItemViewModel> PeriodTypes
		{
			get { return periodTypes; }
			set { this.SetPropertyValue(ref periodTypes, value); }
		}

		public bool TicketEnabled { get; }
		public bool EmailNotificationEnabled { get; }
		public bool BountyJackpotFeatureEnabled { get; }
		public bool KnockoutTournamentsFeatureEnabled { get; }

		public string OperationName
		{
			get { return operationName; }
			set { this.SetPropertyValue(ref operationName, value); }
		}
		
		#endregion

		#region Operations
		
		/// <summary>
		/// Maps each settings type to its documentation page. Any other PokerTimeoutsSettingsType
		/// value throws a TorsatraException that names the value.
		/// </summary>
		static WebDocPage GetPage(PokerTimeoutsSettingsType type) => type switch
		                                                             {
		                                                             	 PokerTimeoutsSettingsType.Timeouts => DOCS_URL_OTHER_SETTINGS_POKER_GAMES_TIMEOUTS,
		                                                             	 PokerTimeoutsSettingsType.Dealing => DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_DEALING_DELAYS,
		                                                             	 PokerTimeoutsSettingsType.AnimationTime => DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_ANIMATION_TIME,
		                                                             	 PokerTimeoutsSettingsType.BuyinObligation => DOCS_URL_OTHER_SETTINGS_POKER_GAMES_BUYIN_OBLIGATION,
		                                                             	 PokerTimeoutsSettingsType.InactivitySettings => DOCS_URL_OTHER_SETTINGS_POKER_GAMES_INACTIVITY_SETTINGS,
		                                                             	 PokerTimeoutsSettingsType.Rematch => DOCS_URL_OTHER_SETTINGS_POKER_GAMES_REMATCH,
		                                                             	 _ => throw new TorsatraException("Unsupported settings type: " + type),
		                                                             };

		/// <summary>
		/// Bound to OpenCommand. An unmapped type throws inside GetPage before any page opens.
		/// </summary>
		void OnOpen(PokerTimeoutsSettingsType type) => GetPage(type).Open(webDocPageUrl);

		/// <summary>
		/// Opens the general poker games documentation page rather than one of the section pages
		/// chosen by GetPage.
		/// </summary>
		void OnOpenHelp() => DOCS_URL_OTHER_SETTINGS_POKER_GAMES.Open(webDocPageUrl);

		/// <summary>
		/// Reads the template id from the loaded reminder config, so this depends on Load having
		/// already set settings.
		/// </summary>
		void OnOpenEmailTemplate()
		{
			var id = settings.TicketExpirationReminderConfig.Template.Id;
			service.OpenEmailTemplate(id);
		}

		/// <summary>
		/// Sets IsLoading around the fetch. An exception from GetSettings propagates before Init
		/// runs and before IsLoading is cleared.
		/// </summary>
		public async Task Load()
		{
			IsLoading = true;
			settings = await service.GetSettings();
			Init();
			IsLoading = false;
		}

		/// <summary>
		/// Null becomes zero. The int cast in GetSeconds truncates, so a stored 2.7 s shows as 2,
		/// while GetDecimalSeconds keeps 2.7.
		/// </summary>
		static int GetSeconds(TimeSpan? timeSpan) => (int)(timeSpan ?? TimeSpan.Zero).TotalSeconds;
		static decimal GetDecimalSeconds(TimeSpan? timeSpan) => (decimal)(timeSpan ?? TimeSpan.Zero).TotalSeconds;
		/// <summary>
		/// Delegates to the ToTotalMinutes extension; a null span is read as zero minutes.
		/// </summary>
		static int GetMinutes(TimeSpan? timeSpan) => (timeSpan ?? TimeSpan.Zero).ToTotalMinutes();

		/// <summary>
		/// Copies the loaded settings into the bound properties, which raises change notifications.
		/// A checkbox that goes from checked to unchecked also re-validates its dependent fields.
		/// </summary>
		void Init()
		{
			TimeToBuyChips = GetSeconds(settings.TimeToBuyChips);
			TimeToPostStraddle = GetSeconds(settings.TimeToPostStraddle);
			TimeToShowMuckPocketCards = GetSeconds(settings.TimeToShowMuckPocketCards);
		    TimeoutToShowCanceledTournaments = GetSeconds(settings.TimeoutToShowCanceledTournaments);
			DelayBeforeStartingFirstHand = GetSeconds(settings.DelayBeforeStartingFirstHand);
			DelayBetweenHands = GetDecimalSeconds(settings.DelayBetweenHands);
			DelayAfterBettingRound = GetDecimalSeconds(settings.DelayAfterBettingRound);
			DelayAfterBettingRoundWhenAllGoAllIn = GetDecimalSeconds(settings.DelayAfterBettingRoundWhenAllGoAllIn);
			ShowWinnersCombination = GetSeconds(settings.ShowWinnersCombination);
			ShowBbjAnimation = GetSeconds(settings.ShowBbjAnimation);
			ShowKoAnimation = GetDecimalSeconds(settings.ShowKoAnimation);
			ShowBountyJpAnimation = GetDecimalSeconds(settings.ShowBountyJpAnimation);
			BuyInLimitPeriod = GetMinutes(settings.BuyInLimitPeriod);

		    // Table kick-out loads as checked when the hand count is nonzero and the time is not
		    // TimeSpan.MinValue. A null time becomes zero, so 3 hands with no time loads as
		    // checked with 0 minutes. Zero hands loads as unchecked with both fields reset to 0,
		    // which matches what Save writes for an unchecked box.
		    var kickOutAfterTime = settings.KickInactivePlayersFromTableAfterTime ?? TimeSpan.Zero;
		    var hands = settings.KickInactivePlayersFromTableAfterHands ?? 0;
		    if (kickOutAfterTime != TimeSpan.MinValue && hands != 0)
		    {
		        KickOutChecked = true;
		        KickInactivePlayersFromTableAfterTime = GetMinutes(kickOutAfterTime);
		        KickInactivePlayersFromTableAfterHands = hands;
		    }
		    else
		    {
		        KickOutChecked = false;
		        KickInactivePlayersFromTableAfterTime = 0;
		        KickInactivePlayersFromTableAfterHands = 0;
		    }

            // Boost kick-out loads as checked only for a time that is present, not MinValue and
            // not zero. For example, 90 minutes loads as checked with 90, and because the cast
            // truncates, 90.5 minutes also shows as 90. Zero is what Save writes when the box is
            // cleared, so it loads as unchecked.
            if (settings.KickInactivePlayersFromBoostAfterTime != null &&
                settings.KickInactivePlayersFromBoostAfterTime != TimeSpan.MinValue &&
                settings.KickInactivePlayersFromBoostAfterTime != TimeSpan.Zero)
            {
                KickOutBoostChecked = true;
                KickInactivePlayersFromBoostAfterTime = (int)settings.KickInactivePlayersFromBoostAfterTime?.TotalMinutes;
            }
            else
            {
                KickOutBoostChecked = false;
                KickInactivePlayersFromBoostAfterTime = 0;
            }

            // A nonzero count checks the unregister option. Null or 0 unchecks it, and 0 is the
            // value Save writes when the box is cleared.
            var unregisterPlayersAfter = settings.UnregisterLoggedOutPlayersFromSng ?? 0;
			if (unregisterPlayersAfter != 0)
			{
				UnregisterPlayersChecked = true;
				UnregisterLoggedOutPlayersFromSng = unregisterPlayersAfter;
			}
			else
			{
				UnregisterPlayersChecked = false;
				UnregisterLoggedOutPlayersFromSng = 0;
			}
			// Missing rematch values fall back to off and 0.
			RematchHuSng = settings.RematchHuSng ?? false;
			TimeToAcceptRejectRematch = settings.TimeToAcceptRejectRematch ?? 0;
			PlaySameSng = settings.PlaySameSng ?? false;
			ChineseDelayBetweenRounds = GetSeconds(settings.ChineseDelayBetweenRounds);
			ChineseShowWinnersCombination = GetSeconds(settings.ChineseShowWinnerCombination);
			// Period choices are fetched from the service on each Init and replace any earlier
			// list.
			PeriodTypes = ComboUtils.GetGuidItemViewModels(service.GetPeriodTypes());

			// With a stored period type, the reminder loads as enabled with its stored count and
			// type. Without one, SendNotification is left as it is, and the count and type are
			// preset to 1 and the service's day period type. If notifications are off at the
			// service or there is no config, the period fields are not touched.
			if (service.IsTicketNotificationEnabled && settings.TicketExpirationReminderConfig is { } config)
			{
				if (config.PeriodType is { } periodType)
				{
					SendNotification = true;
					PeriodType = periodType;
					PeriodCount = config.Period;
				}
				else
				{
					PeriodCount = 1;
					PeriodType = service.DayPeriodType;
				}
			}
		}

		/// <summary>
		/// Writes the edited values back into the loaded settings object one group at a time, then
		/// sends it through service.Save and hands the result to OnSave. A group whose feature flag
		/// is off is written as null instead of keeping its loaded value.
		/// </summary>
		protected override async Task Save()
		{
			if (PokerRingGamesFeatureEnabled)
			{
				settings.TimeToBuyChips = TimeSpan.FromSeconds(TimeToBuyChips);
				settings.TimeToPostStraddle = TimeSpan.FromSeconds(TimeToPostStraddle);
				settings.TimeToShowMuckPocketCards = TimeSpan.FromSeconds(TimeToShowMuckPocketCards);
				settings.DelayBeforeStartingFirstHand = TimeSpan.FromSeconds(DelayBeforeStartingFirstHand);
				settings.BuyInLimitPeriod = TimeSpan.FromMinutes(BuyInLimitPeriod);
				// An unchecked kick-out is stored as zero time and 0 hands, which Init reads back
				// as unchecked because the hand count is 0.
				settings.KickInactivePlayersFromTableAfterTime = KickOutChecked ? TimeSpan.FromMinutes(KickInactivePlayersFromTableAfterTime) : TimeSpan.Zero;
                settings.KickInactivePlayersFromTableAfterHands = KickOutChecked ? KickInactivePlayersFromTableAfterHands : 0;
			}
			else
			{
				settings.TimeToBuyChips = null;
				settings.TimeToPostStraddle = null;
				settings.TimeToShowMuckPocketCards = null;
				settings.DelayBeforeStartingFirstHand = null;
				settings.BuyInLimitPeriod = null;
				settings.KickInactivePlayersFromTableAfterTime = null;
				settings.KickInactivePlayersFromTableAfterHands = null;
			}

		    if (BoostPokerFeatureEnabled)
		    {
		        // An unchecked boost kick-out is stored as TimeSpan.Zero, which Init treats as
		        // unchecked.
		        settings.KickInactivePlayersFromBoostAfterTime = KickOutBoostChecked ? TimeSpan.FromMinutes(KickInactivePlayersFromBoostAfterTime) : TimeSpan.Zero;
			}
		    else
		    {
		        settings.KickInactivePlayersFromBoostAfterTime = null;
			}

            if (PokerTournamentsFeatureEnabled)
			{
				// A cleared unregister box is stored as 0, which Init reads back as unchecked.
				settings.UnregisterLoggedOutPlayersFromSng = UnregisterPlayersChecked ? UnregisterLoggedOutPlayersFromSng : 0;
				settings.RematchHuSng = RematchHuSng;
				settings.TimeToAcceptRejectRematch = TimeToAcceptRejectRematch;
				settings.PlaySameSng = PlaySameSng;
				settings.TimeoutToShowCanceledTournaments = TimeSpan.FromSeconds(TimeoutToShowCanceledTournaments);
			}
			else
			{
				settings.UnregisterLoggedOutPlayersFromSng = null;
				settings.RematchHuSng = null;
				settings.TimeToAcceptRejectRematch = null;
				settings.PlaySameSng = null;
				settings.TimeoutToShowCanceledTournaments = null;
				// This branch also clears ShowBustedPlayerAnimation, a value this screen does not
				// otherwise read or edit.
				settings.ShowBustedPlayerAnimation = null;
			}

			if (BadBeatJackpotFeatureEnabled)
			{
				settings.ShowBbjAnimation = TimeSpan.FromSeconds(ShowBbjAnimation);
			}
			else
			{
				settings.ShowBbjAnimation = null;
			}

			if (KnockoutTournamentsFeatureEnabled)
			{
				// Decimal seconds pass through double because TimeSpan.FromSeconds takes a double;
				// for example, 1.5 becomes one and a half seconds.
				settings.ShowKoAnimation = TimeSpan.FromSeconds((double)ShowKoAnimation);
			}
			else
			{
				settings.ShowKoAnimation = null;
			}
			
			if (BountyJackpotFeatureEnabled)
			{
				settings.ShowBountyJpAnimation = TimeSpan.FromSeconds((double)ShowBountyJpAnimation);
			}
			else
			{
				settings.ShowBountyJpAnimation = null;
			}

			// These three delays and ShowWinnersCombination have no feature flag and are always
			// written.
			settings.DelayBetweenHands = TimeSpan.FromSeconds((double)DelayBetweenHands);
			settings.DelayAfterBettingRound = TimeSpan.FromSeconds((double)DelayAfterBettingRound);
			settings.DelayAfterBettingRoundWhenAllGoAllIn = TimeSpan.FromSeconds((double)DelayAfterBettingRoundWhenAllGoAllIn);
			settings.ShowWinnersCombination = TimeSpan.FromSeconds(ShowWinnersCombination);

			if (ChinesePokerRingGamesFeatureEnabled)
			{
				settings.ChineseDelayBetweenRounds = TimeSpan.FromSeconds(ChineseDelayBetweenRounds);
				settings.ChineseShowWinnerCombination = TimeSpan.FromSeconds(ChineseShowWinnersCombination);
			}
			else
			{
				settings.ChineseDelayBetweenRounds = null;
				settings.ChineseShowWinnerCombination = null;
			}

			// The reminder is saved only when the service allows ticket notifications and a
			// config exists. Turning the reminder off is stored as period 0 with no period
			// type, which Init reads back as unchecked.
			if (service.IsTicketNotificationEnabled && settings.TicketExpirationReminderConfig != null)
			{
				if (SendNotification)
				{
					settings.TicketExpirationReminderConfig.Period = PeriodCount;
					settings.TicketExpirationReminderConfig.PeriodType = PeriodType;
				}
				else
				{
					settings.TicketExpirationReminderConfig.Period = 0;
					settings.TicketExpirationReminderConfig.PeriodType = null;
				}
			}

			// The whole object is sent, including the nulled groups, and OnSave receives the
			// service's result.
			var result = await service.Save(settings);
			OnSave(result);
		}

        /// <summary>
        /// Called per property name and yields at most one VALUE_MUST_BE_POSITIVE error for it.
        /// Each rule applies only while its feature flag is on. The kick-out, unregister and
        /// rematch rules also apply only while their checkbox is set. A property that matches no
        /// rule yields nothing.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (PokerRingGamesFeatureEnabled)
			{
				switch (propertyName)
				{
					case nameof(TimeToBuyChips):
						if (TimeToBuyChips == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(TimeToPostStraddle):
						if (TimeToPostStraddle == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(TimeToShowMuckPocketCards):
						if (TimeToShowMuckPocketCards == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(DelayBeforeStartingFirstHand):
						if (DelayBeforeStartingFirstHand == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(BuyInLimitPeriod):
						if (BuyInLimitPeriod == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(KickInactivePlayersFromTableAfterTime):
						// Gated by KickOutChecked, which is why OnKickOutChecked re-validates this
						// field when the box is cleared.
						if (KickOutChecked && KickInactivePlayersFromTableAfterTime == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(KickInactivePlayersFromTableAfterHands):
						if (KickOutChecked && KickInactivePlayersFromTableAfterHands == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;
				}
			}

			if (ChinesePokerRingGamesFeatureEnabled)
			{
				switch (propertyName)
				{
					case nameof(ChineseDelayBetweenRounds):
						if (ChineseDelayBetweenRounds == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(ChineseShowWinnersCombination):
						if (ChineseShowWinnersCombination == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;
				}
			}

			if (BadBeatJackpotFeatureEnabled && propertyName == nameof(ShowBbjAnimation) && ShowBbjAnimation == 0)
			{
				yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
			}


			// ShowKoAnimation is decimal, so 0.5 passes and only an exact zero fails.
			if (KnockoutTournamentsFeatureEnabled && propertyName == nameof(ShowKoAnimation) && ShowKoAnimation == 0)
			{
				yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
			}

			if (BountyJackpotFeatureEnabled && propertyName == nameof(ShowBountyJpAnimation) && ShowBountyJpAnimation == 0)
			{
				yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
			}

			if (PokerTournamentsFeatureEnabled)
			{
				switch (propertyName)
				{
				    case nameof(TimeoutToShowCanceledTournaments):
				        if (TimeoutToShowCanceledTournaments == 0)
				            yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
				        break;

					case nameof(UnregisterLoggedOutPlayersFromSng):
						if (UnregisterPlayersChecked && UnregisterLoggedOutPlayersFromSng == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;

					case nameof(TimeToAcceptRejectRematch):
						// Depends on RematchHuSng: with rematch off, a zero acceptance time
						// passes.
						if (RematchHuSng && TimeToAcceptRejectRematch == 0)
							yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
						break;
				}
			}

            // Same pattern as the table kick-out: only a checked box with zero minutes fails.
            if (BoostPokerFeatureEnabled && propertyName == nameof(KickInactivePlayersFromBoostAfterTime) && KickOutBoostChecked && KickInactivePlayersFromBoostAfterTime == 0)
            {
                yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
            }

            // These four are checked whatever the feature flags, matching Save, which always
            // writes them.
            switch (propertyName)
			{
				case nameof(DelayBetweenHands):
					if (DelayBetweenHands == 0)
						yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
					break;

				case nameof(DelayAfterBettingRound):
					if (DelayAfterBettingRound == 0)
						yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
					break;

				case nameof(DelayAfterBettingRoundWhenAllGoAllIn):
					if (DelayAfterBettingRoundWhenAllGoAllIn == 0)
						yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
					break;

				case nameof(ShowWinnersCombination):
					if (ShowWinnersCombination == 0)
						yield return new ValidationError(Resources.VALUE_MUST_BE_POSITIVE);
					break;
			}
			
		}
		
		#endregion
	}
}
