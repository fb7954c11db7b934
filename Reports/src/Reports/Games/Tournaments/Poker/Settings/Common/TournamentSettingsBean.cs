/*
 * Acts as a shared state and wiring object for the poker tournament settings editor. It carries
 * the operation mode, feature flags, lookup dictionaries, schedule objects, wallet choices and
 * read-only switches, and option view models read these in Load. BoostViewModel, for example,
 * reads OperationType, IsSatellite and BoostTournamentFeatureEnabled. Delegate fields let the
 * parts exchange calls for wallet changes, tournament type changes, level structure loading and
 * saving. Level structure server errors are raised through an event so that subscribers can report
 * them.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
	internal class TournamentSettingsBean
	{
		/// <summary>
		/// Only this class can raise the event, and it does so through
		/// OnLevelStructureServerErrorOccured.
		/// </summary>
		public event Action<string> LevelStructureServerErrorOccured;

		public IDictionary<BLBaseGUID, BLLanguage> LanguagesDictionary { get; set; }
		public BLBaseGUID DefaultLanguageId { get; set; }
		/// <summary>
		/// Decides whether options are editable. BoostViewModel treats Create and Clone as always
		/// editable for boost.
		/// </summary>
		public OperationType OperationType { get; set; }

		/// <summary>
		/// Feature flags control whether option views are shown at all. BoostViewModel passes
		/// BoostTournamentFeatureEnabled to Show.
		/// </summary>
		public bool EnableKnockout { get; set; }
		public bool BoostTournamentFeatureEnabled { get; set; }
		public bool AccessRulesFeatureEnabled { get; set; }
		public bool TournamentMoneyFeatureEnabled { get; set; }
		public bool CompPointsFeatureEnabled { get; set; }
		public bool TicketsFeatureEnabled { get; set; }
		public bool EnableNotification { get; set; }
		public bool TimeBasedTournamentFeatureEnabled { get; set; }
		public bool DealMakingFeatureEnabled { get; set; }
		public bool MultyEntryTournamentsFeatureEnabled { get; set; }
		public bool ShootoutFeatureEnabled { get; set; }
		public bool TagsFeatureEnabled { get; set; }
		public bool BountyJackpotFeatureEnabled { get; set; }

		public BLSharedTypes SharedTypes { get; set; }
		public BLPasswordTypes PasswordTypes { get; set; }
		public BLTournamentResultNotificationType TournamentResultNotificationType { get; set; }
		public BLLateRegistrationType LateRegistrationType { get; set; }
		public BLPayoutStructureTypes PayoutStructureTypes { get; set; }
		/// <summary>
		/// Maps ids to display strings for the payout structure types.
		/// </summary>
		public IDictionary<BLBaseGUID, string> PayoutStructureTypesDictionary { get; set; }
		public BLTournamentBreakType TournamentBreakTypes { get; set; }
		public BLExpressionsValidityCheck ExpressionsValidityCheck { get; set; }
		public BLTournamentBreakPeriod TournamentBreakPeriods { get; set; }
		public BLTournamentEntryType TournamentEntryType { get; set; }
		public BLKnockoutType KnockoutTypes { get; set; }

		public BLScheduleTypes ScheduleTypes { get; set; }
		public BLOnceSchedule OnceSchedule { get; set; }
		public BLHourlySchedule HourlySchedule { get; set; }
		public BLDailySchedule DailySchedule { get; set; }
		public BLWeeklySchedule WeeklySchedule { get; set; }
		public BLMonthlySchedule MonthlySchedule { get; set; }

		public IDictionary<BLBaseGUID, string> ChatAccessibility { get; set; }
		public IDictionary<BLBaseGUID, string> ResultNotificationType { get; set; }
		public IDictionary<BLBaseGUID, string> TournamentBreakPeriodsDictionary { get; set; }
		public IReadOnlyDictionary<TypeDayOfMonth, string> TypeDayOfMonths { get; set; }

		public IReadOnlyDictionary<BLBaseGUID, BLWalletType> Wallets { get; set; }
		public PocketWalletCategories PocketWalletCategories { get; set; }
		/// <summary>
		/// Null means that no pocket type is selected.
		/// </summary>
		public PocketType? SelectedPocketType { get; set; }

		public BLBaseGUID SelectedWalletId { get; set; }
		public IDictionary<int, string> WeekDays { get; set; }
		public IDictionary<int, string> Months { get; set; }

		public TourneyTypes TourneyType { get; set; }
		public TournamentType TournamentType { get; set; }
		public ICollection<TournamentType> AvailableTournamentTypes { get; set; }

		public IDictionary<BLBaseGUID, string> LateRegistrationTypes { get; set; }
		public IDictionary<int, int[]> PlayersFromTableDictionary { get; set; }
		public BLChatAccessibilities ChatAccessibilities { get; set; }
		public BLBaseGUID TournamentParticipationReminderTemplateId { get; set; }

		public IDictionary<string, BLBaseClubGame> Games { get; set; }
		/// <summary>
		/// BoostViewModel uses this to allow boost on a satellite whose setting has no Guid yet.
		/// </summary>
		public bool IsSatellite { get; set; }
		public string CompPointsShortName { get; set; }
		public BLTourneySettingsStatuses TournamentSettingStatuses { get; set; }
		public ChinesePokerGameParametersBean ChinesePokerGameParametersBean { get; set; }
		public string TournamentSettingStatus { get; set; }
		public ICollection<string> BlindPositionGameNames { get; set; }
		public IDictionary<BLBaseGUID, string> BlindPositionNames { get; set; }
		public BLBlindPosition BlindPositionTypes { get; set; }
		public BLClubGameTypes ClubGameTypes { get; set; }
		public BLPokerGameTypes PokerGameTypes { get; set; }
		public IReadOnlyCollection<string> TimeZoneIds { get; set; }

		/// <summary>
		/// Separate switches let the general settings and the schedule settings be locked
		/// independently.
		/// </summary>
		public bool IsGeneralSettingsReadOnly { get; set; }
		public bool IsScheduleSettingsReadOnly { get; set; }

		public IReadOnlyDictionary<TournamentStatus, string> TournamentStatusNames { get; set; }

		public WebDocPageUrl WebDocPageUrl { get; set; }

		/// <summary>
		/// These are public delegate fields, not events. Any holder can replace or invoke them, and
		/// each stays null until it is assigned.
		/// </summary>
		public Action<PocketWallet, string> WalletChanged;
		public Action<GamesSingleSelector> OnWalletChanged;

		public Action<TournamentType> TournamentTypeChanged;

		/// <summary>
		/// These are paired by signature: a request that takes a tournament type, and a callback
		/// that receives the dictionary service result of level structures.
		/// </summary>
		public Action<TournamentType> LoadLevelStructures;
		public Action<DictionaryServiceResult<PokerLevelsStructureDictionaryItem>> OnLoadLevelStructures;
		/// <summary>
		/// Save takes no arguments, and OnSave receives a bool result.
		/// </summary>
		public Action Save;
		public Action<bool> OnSave;

		/// <summary>
		/// Lets code outside the class raise the event. It does nothing when no one has subscribed.
		/// </summary>
		public void OnLevelStructureServerErrorOccured(string error)
		{
			LevelStructureServerErrorOccured?.Invoke(error);
		}

		public OpenExplorerService OpenExplorerService { get; set; }
	}
}
