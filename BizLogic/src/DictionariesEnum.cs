using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.TransportLayer.Interfaces;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    #region DictionariesEnum
    /// <summary>
    /// Contains Enumerator with dictionaries ids for retrieve it by method GetDictionaryValues from
    /// <see cref="IDictionaryManager"/>. IDs names should be the same as dictionary names in DataBase.
    /// </summary>
    public static class DictionariesEnum
    {
        //DYNAMIC DICTIONARIES 
        /// <summary>
        /// Types of the user (player or admin)
        /// </summary>
        public const string DYID_USER_TYPE = "DYID_USER_TYPE";
        /// <summary>
        /// Online usability statuses of the user
        /// </summary>
        public const string DYID_PLAYER_STATUS = "DYID_PLAYER_STATUS";
        /// <summary>
        /// Operation types of the cashout requests
        /// </summary>
        public const string DYID_CASHOUT_REQUEST_OPERATION_TYPE = "DYID_CASHOUT_REQUEST_OPERATION_TYPE";
        /// <summary>
        /// Currency types
        /// </summary>
        public const string DYID_CURRENCY = "DYID_CURRENCY";
        /// <summary>
        /// Black List types
        /// </summary>
        public const string DYID_BLACK_LIST_TYPES = "DYID_BLACK_LIST_TYPES";
        /// <summary>
        /// Transaction statuses
        /// </summary>
        public const string DYID_TRANSACTION_STATUSES = "DYID_TRANSACTION_STATUSES";
        /// <summary>
        /// Wallet master statuses 
        /// </summary>
        public const string DYID_WMASTER_STATUS = "DYID_WMASTER_STATUS";
        /// <summary>
        /// Campaign Programm States
        /// </summary>
        public const string DYID_CAMPAIGN_PROGRAMM = "DYID_CAMPAIGN_PROGRAMM";
        /// <summary>
        /// Payment operations types
        /// </summary>
        public const string DYID_TRANSACTION_OPERATIONS = "DYID_TRANSACTION_OPERATIONS";
        /// <summary>
        /// Game sessions statuses
        /// </summary>
        public const string DYID_GAME_SESSION_STATUSES = "DYID_GAME_SESSION_STATUSES";
        /// <summary>
        /// News types. Used in patterns of emails.
        /// </summary>
        public const string DYID_NEWS_TYPE = "DYID_NEWS_TYPE";
        /// <summary>
        /// Help category types
        /// </summary>
        public const string DYID_HELP_CATEGORY_TYPE = "DYID_HELP_CATEGORY_TYPE";
        /// <summary>
        /// Poker games types
        /// </summary>
        public const string DYID_POKER_GAME_TYPE = "DYID_POKER_GAME_TYPE";
        /// <summary>
        /// Poker games types abbreviations
        /// </summary>
        public const string DYID_POKER_GAME_TYPE_ABBR = "DYID_POKER_GAME_TYPE_ABBR";
        /// <summary>
        /// Types of principal changes of player in tourney (Applies only to tourney with fairFees = 1).
        /// </summary>
        public const string DYID_TOURNAMENT_MONEY_CHANGE_TYPE = "DYID_TOURNAMENT_MONEY_CHANGE_TYPE";
        /// <summary>
        /// Tournaments statuses
        /// </summary>
        public const string DYID_TOURNAMENT_STATUS = "DYID_TOURNAMENT_STATUS";
        /// <summary>
        /// Live tournaments statuses
        /// </summary>
        public const string DYID_LIVE_TOURNAMENT_STATUS = "DYID_LIVE_TOURNAMENT_STATUS";
        /// <summary>
        /// Schedule types for tournaments
        /// </summary>
        public const string DYID_SCHEDULE_TYPE = "DYID_SCHEDULE_TYPE";
        /// <summary>
        /// Month days number
        /// </summary>
        public const string DYID_TYPEDAYOFMONTH = "DYID_TYPEDAYOFMONTH";
        /// <summary>
        /// Tournament Settigns statuses
        /// </summary>
        public const string DYID_TOURNAMENT_SETTINGS_STATUS = "DYID_TOURNAMENT_SETTINGS_STATUS";
        /// <summary>
        /// Tournament series statuses
        /// </summary>
        public const string DYID_TOURNAMENT_SERIES_STATUS = "DYID_TOURNAMENT_SERIES_STATUS";
        /// <summary>
        /// Payment operations manual statuses
        /// </summary>
        public const string DYID_PAYMENT_OP_MANUAL_STATUSES = "DYID_PAYMENT_OP_MANUAL_STATUSES";
        /// <summary>
        /// Payment system types
        /// </summary>
        public const string DYID_PAYMENT_MEANS_TYPE = "DYID_PAYMENT_MEANS_TYPE";
        /// <summary>
        /// Payment mean statuses
        /// </summary>
        public const string DYID_PAYMENT_MEAN_STATUSES = "DYID_PAYMENT_MEAN_STATUSES";
        /// <summary>
        /// Agent statuses
        /// </summary>
        public const string DYID_AGENT_STATUSES = "DYID_AGENT_STATUSES";
        /// <summary>
        /// Transfer direction types
        /// </summary>
        public const string DYID_TRANSFER_DIRECTION_TYPES = "DYID_TRANSFER_DIRECTION_TYPES";
        /// <summary>
        /// Geo IP provider types
        /// </summary>
        public const string DYID_GEO_IP_PROVIDER_TYPE = "DYID_GEO_IP_PROVIDER_TYPE";
        /// <summary>
        /// Campaign programm types for agents
        /// </summary>
        public const string DYID_AGENT_CAMPAIGN_PROGRAMM = "DYID_AGENT_CAMPAIGN_PROGRAMM";
        /// <summary>
        /// Share Types
        /// </summary>
        public const string DYID_SHARE_TYPE = "DYID_SHARE_TYPE";
        /// <summary>
        /// Player online session types
        /// </summary>
        public const string DYID_ONLINE_PLAYERS_SESSION_TYPE = "DYID_ONLINE_PLAYERS_SESSION_TYPE";
        /// <summary>
        /// Operating system types
        /// </summary>
        public const string DYID_OPERATING_SYSTEM_TYPE = "DYID_OPERATING_SYSTEM_TYPE";
        /// <summary>
        /// Bot strategy types
        /// </summary>
        public const string DYID_BOT_STRATEGY_TYPE = "DYID_BOT_STRATEGY_TYPE";
        /// <summary>
        /// Bot strategy statuses
        /// </summary>
        public const string DYID_BOT_STRATEGY_STATUS = "DYID_BOT_STRATEGY_STATUS";
        /// <summary>
        /// Bot settings statuses
        /// </summary>
        public const string DYID_BOT_SETTINGS_STATUS = "DYID_BOT_SETTINGS_STATUS";
        /// <summary>
        /// News statuses
        /// </summary>
        public const string DYID_NEWS_STATUS = "DYID_NEWS_STATUS";
        /// <summary>
        /// Prepaid card statuses
        /// </summary>
        public const string DYID_PREPAID_CARD_STATUS = "DYID_PREPAID_CARD_STATUS";
        /// <summary>
        /// Slot machine statuses
        /// </summary>
        public const string DYID_SLOT_MACHINE_STATUSES = "DYID_SLOT_MACHINE_STATUSES";
        /// <summary>
        /// Slot machine availability types
        /// </summary>
        public const string DYID_SLOT_MACHINE_AVAILABILITY_TYPE = "DYID_SLOT_MACHINE_AVAILABILITY_TYPE";

        /// <summary>
        /// Payout structure types
        /// </summary>
        public const string DYID_PAYOUT_STRUCTURE_TYPE = "DYID_PAYOUT_STRUCTURE_TYPE";

        /// <summary>
        /// Payout ticket types
        /// </summary>
        public const string DYID_PAYOUT_TICKET_TYPE = "DYID_PAYOUT_TICKET_TYPE";

        /// <summary>
        /// Tourney types for which there are payout structures
        /// </summary>
        public const string DYID_TOURNEY_TYPE = "DYID_TOURNEY_TYPE";

        /// <summary>
        /// Ticket statuses
        /// </summary>
        public const string DYID_TICKET_STATUS = "DYID_TICKET_STATUS";
        /// <summary>
        /// Ticket source filter paramenter values
        /// </summary>
        public const string DYID_TICKET_SOURCE_FILTER = "DYID_TICKET_SOURCE_FILTER";
        /// <summary>
        /// Password strengths
        /// </summary>
        public const string DYID_PASSWORD_STRENGTH = "DYID_PASSWORD_STRENGTH";
        /// <summary>
        /// Action to take after consecutive number of unsuccessful login attempts
        /// </summary>
        public const string DYID_FAILED_LOGIN_ACTION = "DYID_FAILED_LOGIN_ACTION";
        /// <summary>
        /// Values for defining if some game parameter is used
        /// </summary>
        public const string DYID_USED_GAME_PARAMETERS = "DYID_USED_GAME_PARAMETERS";
        /// <summary>
        /// Jackpot owner types
        /// </summary>
        public const string DYID_JACKPOT_OWNER_TYPE = "DYID_JACKPOT_OWNER_TYPE";
        /// <summary>
        /// Jackpot types
        /// </summary>
        public const string DYID_JACKPOT_TYPE = "DYID_JACKPOT_TYPE";
        /// <summary>
        /// Jackpot statuses
        /// </summary>
        public const string DYID_JACKPOT_STATUS = "DYID_JACKPOT_STATUS";
        /// <summary>
        /// Knockout types
        /// </summary>
        public const string DYID_KNOCKOUT_TYPE = "DYID_KNOCKOUT_TYPE";
        /// <summary>
        /// Bad Beat Jackpot minimum combinations
        /// </summary>
        public const string DYID_BAD_BEAT_MIN_COMBINATION = "DYID_BAD_BEAT_MIN_COMBINATION";
        /// <summary>
        /// User Access area
        /// </summary>
        public const string DYID_USER_ACCESS_AREA = "DYID_USER_ACCESS_AREA";
        /// <summary>
        /// User Access Rule statuses
        /// </summary>
        public const string DYID_USER_ACCESS_RULE_STATUS = "DYID_USER_ACCESS_RULE_STATUS";
        /// <summary>
        /// Chat accesibility
        /// </summary>
        public const string DYID_CHAT_ACCESSIBILITY = "DYID_CHAT_ACCESSIBILITY";

        /// <summary>
        /// Chat accessibility in tournaments
        /// </summary>
        public const string DYID_TOURNAMENT_CHAT_ACCESSIBILITY = "DYID_TOURNAMENT_CHAT_ACCESSIBILITY";
        /// <summary>
        /// Prepaid cards transaction types
        /// </summary>
        public const string DYID_PREPAID_CARD_TRANSACTION_TYPE = "DYID_PREPAID_CARD_TRANSACTION_TYPE";

        /// <summary>
        /// Referred statuses
        /// </summary>
        public const string DYID_REFERRED_STATUS = "DYID_REFERRED_STATUS";

        /// <summary>
        /// Groups of game types for which the chart is drawn
        /// </summary>
        public const string DYID_GAME_GROUP_TYPE = "DYID_GAME_GROUP_TYPE";

        /// <summary>
        /// Numbers of seats on the poker table
        /// </summary>
        public const string DYID_POKER_TABLE_SEATS = "DYID_POKER_TABLE_SEATS";

        /// <summary>
        /// Numbers of seats on the chinese poker table
        /// </summary>
        public const string DYID_CHINESE_POKER_TABLE_SEATS = "DYID_CHINESE_POKER_TABLE_SEATS";

        /// <summary>
        /// Numbers of seats on the windfall poker table
        /// </summary>
        public const string DYID_POKER_WINDFALL_SEATS = "DYID_POKER_WINDFALL_SEATS";

        /// <summary>
        /// Numbers of seats on the rummy table
        /// </summary>
        public const string DYID_RUMMY_TABLE_SEATS = "DYID_RUMMY_TABLE_SEATS";

        /// <summary>
        /// Values for exchange of competition points with credits
        /// </summary>
        public const string DYID_COMP_POINTS_EXCHANGE_TYPE = "DYID_COMP_POINTS_EXCHANGE_TYPE";

        /// <summary>
        /// Types for scheduled tournaments
        /// </summary>
        public const string DYID_SCHEDULED_TOURNAMENT_TYPE = "DYID_SCHEDULED_TOURNAMENT_TYPE";

        /// <summary>
        /// Game category
        /// </summary>
        public const string DYID_GAME_CATEGORY = "DYID_GAME_CATEGORY";

        /// <summary>
        /// Player level changes type
        /// </summary>
        public const string DYID_PLAYER_LEVEL_CHANGE_TYPE = "DYID_PLAYER_LEVEL_CHANGE_TYPE";

        /// <summary>
        /// Months
        /// </summary>
        public const string DYID_MONTHS = "DYID_MONTHS";

        /// <summary>
        /// Transfer statuses
        /// </summary>
        public const string DYID_TRANSFER_STATUSES = "DYID_TRANSFER_STATUSES";

        /// <summary>
        /// Statuses of registration form fields  
        /// </summary>
        public const string DYID_REGISTRATION_FORM_FIELD_STATUS = "DYID_REGISTRATION_FORM_FIELD_STATUS";

        /// <summary>
        /// Statuses of profile form fields 
        /// </summary>
        public const string DYID_PROFILE_FORM_FIELD_STATUS = "DYID_PROFILE_FORM_FIELD_STATUS";

        /// <summary>
        /// Statuses of game session in remote games
        /// </summary>
        public const string DYID_REMOTE_GAME_SESSION_STATUS = "DYID_REMOTE_GAME_SESSION_STATUS";

        /// <summary>
        /// Types of integrations of third party products
        /// </summary>
        public const string DYID_INTEGRATION_TYPES = "DYID_INTEGRATION_TYPES";

        /// <summary>
        /// Statuses of remote activities
        /// </summary>
        public const string DYID_REMOTE_HISTORY_ACTIVITY_STATUS = "DYID_REMOTE_HISTORY_ACTIVITY_STATUS";

        /// <summary>
        /// The remote history activity categories
        /// </summary>
        public const string DYID_REMOTE_HISTORY_ACTIVITY_CATEGORY = "DYID_REMOTE_HISTORY_ACTIVITY_CATEGORY";

        /// <summary>
        /// Prepaid card status groups
        /// </summary>
        public const string DYID_PREPAID_CARD_STATUS_GROUPS = "DYID_PREPAID_CARD_STATUS_GROUPS";

        /// <summary>
        /// Player comp points level periods
        /// </summary>
        public const string DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS = "DYID_PLAYER_COMP_POINTS_LEVEL_PERIODS";

        /// <summary>
        /// Player subscription level periods
        /// </summary>
        public const string DYID_PLAYER_SUBSCRIPTION_LEVEL_PERIODS = "DYID_PLAYER_SUBSCRIPTION_LEVEL_PERIODS";

        /// <summary>
        /// Sport bet types
        /// </summary>
        public const string DYID_SPORT_BET_TYPE = "DYID_SPORT_BET_TYPE";

        /// <summary>
        /// Sport bet statuses
        /// </summary>
        public const string DYID_SPORT_BET_STATUS = "DYID_SPORT_BET_STATUS";

        /// <summary>
        /// Transaction history type
        /// </summary>
        public const string DYID_TRANSACTION_HISTORY_TYPE = "DYID_TRANSACTION_HISTORY_TYPE";

        /// <summary>
        /// Transaction promocode statuses
        /// </summary>
        public const string DYID_TRANSACTION_PROMOCODE_STATUS = "DYID_TRANSACTION_PROMOCODE_STATUS";

        /// <summary>
        /// Transaction promocode usage types
        /// </summary>
        public const string DYID_TRANSACTION_PROMOCODE_USAGE_TYPE = "DYID_TRANSACTION_PROMOCODE_USAGE_TYPE";

        /// <summary>
        /// The credit transfer type
        /// </summary>
        public const string DYID_CREDIT_TRANSFER_TYPE = "DYID_CREDIT_TRANSFER_TYPE";

        /// <summary>
        /// The creditor type
        /// </summary>
        public const string DYID_CREDITOR_TYPE = "DYID_CREDITOR_TYPE";

        /// <summary>
        /// The referrer type
        /// </summary>
        public const string DYID_REFERRER_TYPE = "DYID_REFERRER_TYPE";

        /// <summary>
        /// The login type
        /// </summary>
        public const string DYID_LOGIN_TYPE = "DYID_LOGIN_TYPE";

        /// <summary>
        /// The restriction period type
        /// </summary>
        public const string DYID_RESTRICTION_PERIOD_TYPE = "DYID_RESTRICTION_PERIOD_TYPE";

        /// <summary>
        /// The restriction type
        /// </summary>
        public const string DYID_RESTRICTION_TYPE = "DYID_RESTRICTION_TYPE";
        /// <summary>
        /// Game Pot adjustment types.
        /// </summary>
        public const string DYID_GAME_POT_ADJUSTMENT_TYPE = "DYID_GAME_POT_ADJUSTMENT_TYPE";
        /// <summary>
        /// Jackpot adjustment types.
        /// </summary>
        public const string DYID_JACKPOT_ADJUSTMENT_TYPE = "DYID_JACKPOT_ADJUSTMENT_TYPE";
        /// <summary>
        /// Avatars statuses
        /// </summary>
        public const string DYID_AVATAR_STATUS = "DYID_AVATAR_STATUS";

        /// <summary>
        /// Currency exchange pocket types
        /// </summary>
        public const string DYID_CURRENCY_EXCHANGE_POCKET_TYPE = "DYID_CURRENCY_EXCHANGE_POCKET_TYPE";

        /// <summary>
        /// Currency exchange wallet filter types
        /// </summary>
        public const string DYID_CURRENCY_EXCHANGE_WALLET_FILTER_TYPE = "DYID_CURRENCY_EXCHANGE_WALLET_FILTER_TYPE";

        /// <summary>
        /// Tamper token status types.
        /// </summary>
        public const string DYID_TAMPER_TOKEN_STATUS = "DYID_TAMPER_TOKEN_STATUS";

        /// <summary>
        /// Available contest types
        /// </summary>
        public const string DYID_CONTEST_TYPE = "DYID_CONTEST_TYPE";

        /// <summary>
        /// Available contest statuses
        /// </summary>
        public const string DYID_CONTEST_STATUS = "DYID_CONTEST_STATUS";

        /// <summary>
        /// Available contest settings statuses
        /// </summary>
        public const string DYID_CONTEST_SETTINGS_STATUS = "DYID_CONTEST_SETTINGS_STATUS";

        /// <summary>
        /// Available contest periods
        /// </summary>
        public const string DYID_CONTEST_SETTINGS_PERIOD = "DYID_CONTEST_SETTINGS_PERIOD";

        /// <summary>
        /// Available lottery poker combinations
        /// </summary>
        public const string DYID_LOTTERY_POKER_COMBINATION = "DYID_LOTTERY_POKER_COMBINATION";

        /// <summary>
        /// Types for grouping of contest types for displaying in statistics
        /// </summary>
        public const string DYID_CONTEST_TYPE_GROUP = "DYID_CONTEST_TYPE_GROUP";

        /// <summary>
        /// Types for grouping of mission types for displaying in statistics
        /// </summary>
        public const string DYID_MISSION_TYPE_GROUP = "DYID_MISSION_TYPE_GROUP";

        /// <summary>
        /// Status of a requested report
        /// </summary>
        public const string DYID_REQUESTED_REPORT_STATUS = "DYID_REQUESTED_REPORT_STATUS";

        /// <summary>
        /// Types of a requested report
        /// </summary>
        public const string DYID_REQUESTED_REPORT_TYPE = "DYID_REQUESTED_REPORT_TYPE";

        /// <summary>
        /// Types of exclusions that a player be applied
        /// </summary>
        public const string DYID_PLAYER_EXCLUSION_TYPE = "DYID_PLAYER_EXCLUSION_TYPE";

        /// <summary>
        /// Policies regarding subscription first day
        /// </summary>
        public const string DYID_SUBSCRIPTION_FIRST_DAY_POLICY = "DYID_SUBSCRIPTION_FIRST_DAY_POLICY";

        /// <summary>
        /// Statuses of subscription options
        /// </summary>
        public const string DYID_SUBSCRIPTION_OPTION_STATUS = "DYID_SUBSCRIPTION_OPTION_STATUS";

        /// <summary>
        /// Statuses of subscription
        /// </summary>
        public const string DYID_SUBSCRIPTION_STATUS = "DYID_SUBSCRIPTION_STATUS";

        /// <summary>
        /// Tournament result notification types
        /// </summary>
        public const string DYID_TOURNAMENT_RESULT_NOTIFICATION_TYPE = "DYID_TOURNAMENT_RESULT_NOTIFICATION_TYPE";

        /// <summary>
        /// Sex types for players
        /// </summary>
        public const string DYID_PLAYER_SEXTYPE = "DYID_PLAYER_SEXTYPE";

        /// <summary>
        /// Promo Wallet Pocket types
        /// </summary>
        public const string DYID_PROMO_WALLET_POCKET_TYPE = "DYID_PROMO_WALLET_POCKET_TYPE";

        /// <summary>
        /// The promo usage statuses
        /// </summary>
        public const string DYID_PROMO_USAGE_STATUS = "DYID_PROMO_USAGE_STATUS";

        /// <summary>
        /// The promo types
        /// </summary>
        public const string DYID_PROMO_TYPE = "DYID_PROMO_TYPE";
        /// <summary>
        /// Promo expirarion period types
        /// </summary>
        public const string DYID_PROMO_EXPIRATION_PERIOD_TYPE = "DYID_PROMO_EXPIRATION_PERIOD_TYPE";
        /// <summary>
        /// Promo P2P expirarion period types
        /// </summary>
        public const string DYID_PROMO_P2P_EXPIRATION_PERIOD_TYPE = "DYID_PROMO_P2P_EXPIRATION_PERIOD_TYPE";

        /// <summary>
        /// The initiator types
        /// </summary>
        public const string DYID_INITIATOR_TYPE = "DYID_INITIATOR_TYPE";

        /// <summary>
        /// Promo bonus types
        /// </summary>
        public const string DYID_PROMO_BONUS_TYPE = "DYID_PROMO_BONUS_TYPE";

        /// <summary>
        /// Promo bonus statuses
        /// </summary>
        public const string DYID_PROMO_BONUS_STATUS = "DYID_PROMO_BONUS_STATUS";

        /// <summary>
        /// Promo bonus operation types
        /// </summary>
        public const string DYID_PROMO_BONUS_HISTORY_TYPE = "DYID_PROMO_BONUS_HISTORY_TYPE";

        /// <summary>
        /// Promotion priorities
        /// </summary>
        public const string DYID_PROMOTION_PRIORITY = "DYID_PROMOTION_PRIORITY";

        /// <summary>
        /// Promotion statuses
        /// </summary>
        public const string DYID_PROMOTION_STATUS = "DYID_PROMOTION_STATUS";

        /// <summary>
        /// The game bonus exchange types
        /// </summary>
        public const string DYID_GAME_BONUS_EXCHANGE_TYPE = "DYID_GAME_BONUS_EXCHANGE_TYPE";

        /// <summary>
        /// Revenue-per-face operations
        /// </summary>
        public const string DYID_REVENUE_PER_FACE_OPERATION_TYPE = "DYID_REVENUE_PER_FACE_OPERATION_TYPE";

        /// <summary>
        /// Administrator statuses
        /// </summary>
        public const string DYID_ADMIN_STATUS = "DYID_ADMIN_STATUS";

        /// <summary>
        /// Bonus setting types
        /// </summary>
        public const string DYID_BONUS_SETTING_TYPE = "DYID_BONUS_SETTING_TYPE";

        /// <summary>
        /// Promotion recurrence
        /// </summary>
        public const string DYID_PROMOTION_RECURRENCE = "DYID_PROMOTION_RECURRENCE";

        /// <summary>
        /// The promotion deferred payments
        /// </summary>
        public const string DYID_PROMOTION_DEFERRED_PAYMENT = "DYID_PROMOTION_DEFERRED_PAYMENT";

        /// <summary>
        /// The promotion deposit count methods
        /// </summary>
        public const string DYID_PROMOTION_DEPOSIT_COUNT_METHOD = "DYID_PROMOTION_DEPOSIT_COUNT_METHOD";

        /// <summary>
        /// Available game names.
        /// </summary>
        public const string DYID_GAME_NAMES = "DYID_GAME_NAMES";
        /// <summary>
        /// Types of periods of a break in a scheduled tournament.
        /// </summary>
        public const string DYID_TOURNAMENT_BREAK_PERIOD = "DYID_TOURNAMENT_BREAK_PERIOD";

        /// <summary>
        /// Audit log object types
        /// </summary>
        public const string DYID_AUDIT_LOG_OBJECT_TYPE = "DYID_AUDIT_LOG_OBJECT_TYPE";
        /// <summary>
        /// Audit log operation categories
        /// </summary>
        public const string DYID_AUDIT_LOG_OPERATION_CATEGORY = "DYID_AUDIT_LOG_OPERATION_CATEGORY";
        /// <summary>
        /// Audit log operation types
        /// </summary>
        public const string DYID_AUDIT_LOG_OPERATION_TYPE = "DYID_AUDIT_LOG_OPERATION_TYPE";

        /// <summary>
        /// The OFC Game scoring types (American or Royal)
        /// </summary>
        public const string DYID_OFC_SCORING = "DYID_OFC_SCORING";

        /// <summary>
        /// OFC Game scoring types (Standard or Allowed Bottom Foul)
        /// </summary>
        public const string DYID_OFC_ROYALTY = "DYID_OFC_ROYALTY";

        /// <summary>
        /// OFC Fantasy mode types (Standard or Progressive)
        /// </summary>
        public const string DYID_OFC_FANTASY_TYPE = "DYID_OFC_FANTASY_TYPE";

        /// <summary>
        /// Values to define the suffix to an OFC game code to denote when it is a fantasy table
        /// </summary>
        public const string DYID_OFC_FANTASY_GAME_SUFFIX = "DYID_OFC_FANTASY_GAME_SUFFIX";

        /// <summary>
        /// Values to define player notification statuses
        /// </summary>
        public const string DYID_PLAYER_NOTIFICATION_STATUS = "DYID_PLAYER_NOTIFICATION_STATUS";

        /// <summary>
        /// The session client categories
        /// </summary>
        public const string DYID_SESSION_CLIENT_CATEGORY = "DYID_SESSION_CLIENT_CATEGORY";

        /// <summary>
        /// The session clients
        /// </summary>
        public const string DYID_SESSION_CLIENT = "DYID_SESSION_CLIENT";

        /// <summary>
        /// The leaderboards attributes
        /// </summary>
        public const string DYID_LEADERBOARD_ATTRIBUTES = "DYID_CONTEST_ATTRIBUTES";

        /// <summary>
        /// The Poker table attributes
        /// </summary>
        public const string DYID_POKER_TABLE_ATTRIBUTES = "DYID_POKER_TABLE_ATTRIBUTES";

        /// <summary>
        /// The Poker table attributes short names
        /// </summary>
        public const string DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES = "DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES";

        /// <summary>
        /// Tournament attributes
        /// </summary>
        public const string DYID_TOURNAMENT_ATTRIBUTES = "DYID_TOURNAMENT_ATTRIBUTES";

        /// <summary>
        /// Tournament attributes short names
        /// </summary>
        public const string DYID_TOURNAMENT_ATTRIBUTES_SHORT_NAMES = "DYID_TOURNAMENT_ATTRIBUTES_SHORT_NAMES";

        /// <summary>
        /// Windfall Tournament attributes
        /// </summary>
        public const string DYID_WINDFALL_TOURNAMENT_ATTRIBUTES = "DYID_WINDFALL_TOURNAMENT_ATTRIBUTES";

        /// <summary>
        /// The Chinese Poker table attributes
        /// </summary>
        public const string DYID_CHINESE_POKER_TABLE_ATTRIBUTES = "DYID_CHINESE_POKER_TABLE_ATTRIBUTES";

        /// <summary>
        /// The tournament attribute groups
        /// </summary>
        public const string DYID_TOURNAMENT_ATTRIBUTE_GROUPS = "DYID_TOURNAMENT_ATTRIBUTE_GROUPS";

        /// <summary>
        /// The Poker table attribute groups
        /// </summary>
        public const string DYID_POKER_TABLE_ATTRIBUTE_GROUPS = "DYID_POKER_TABLE_ATTRIBUTE_GROUPS";

        /// <summary>
        /// Available mission types (can't be changed by system, only through deployment).
        /// </summary>
        public const string DYID_MISSION_TYPE = "DYID_MISSION_TYPE";
        /// <summary>
        /// Tournament player statuses.
        /// </summary>
        public const string DYID_TOURNAMENT_PLAYER_STATUS = "DYID_TOURNAMENT_PLAYER_STATUS";

        /// <summary>
        /// Games lists coloring types
        /// </summary>
        public const string DYID_GAMES_LISTS_COLORING_TYPE = "DYID_GAMES_LISTS_COLORING_TYPE";
        /// <summary>
        /// Tournament statuses for the Game Client Appearance
        /// </summary>
        public const string DYID_GAME_CLIENT_APPEARANCE_TOURNAMENT_STATUSES = "DYID_GAME_CLIENT_APPEARANCE_TOURNAMENT_STATUSES";
        /// <summary>
        /// Table attributes for the Game Client Appearance
        /// </summary>
        public const string DYID_GAME_CLIENT_APPEARANCE_TABLE_ATTRIBUTES = "DYID_GAME_CLIENT_APPEARANCE_TABLE_ATTRIBUTES";
        /// <summary>
        /// Tournament attributes for the Game Client Appearance
        /// </summary>
        public const string DYID_GAME_CLIENT_APPEARANCE_TOURNAMENT_ATTRIBUTES = "DYID_GAME_CLIENT_APPEARANCE_TOURNAMENT_ATTRIBUTES";
        /// <summary>
        /// The player notification types (for sending messages).
        /// </summary>
        public const string DYID_PLAYER_NOTIFICATION_TYPE = "DYID_PLAYER_NOTIFICATION_TYPE";
        /// <summary>
        /// Action history for tournaments in the My tournaments window
        /// </summary>
        public const string DYID_TOURNAMENT_ACTIONS_HISTORY = "DYID_TOURNAMENT_ACTIONS_HISTORY";
        /// <summary>
        /// Action history for windfall lobby
        /// </summary>
        public const string DYID_WINDFALL_ACTIONS_HISTORY = "DYID_WINDFALL_ACTIONS_HISTORY";
        /// <summary>
        /// Wallet settings reset periods
        /// </summary>
        public const string DYID_WALLET_SETTINGS_RESET_PERIOD = "DYID_WALLET_SETTINGS_RESET_PERIOD";
        /// <summary>
        /// The levels visibility
        /// </summary>
        public const string DYID_LEVELS_VISIBILITY = "DYID_LEVELS_VISIBILITY";
        /// <summary>
        /// The export operations
        /// </summary>
        public const string DYID_EXPORT_OPERATION = "DYID_EXPORT_OPERATION";
        /// <summary>
        /// The player email notification setting types
        /// </summary>
        public const string DYID_PLAYER_EMAIL_SETTING_TYPE = "DYID_PLAYER_EMAIL_SETTING_TYPE";
        /// <summary>
        /// The captcha result types
        /// </summary>
        public const string DYID_CAPTCHA_RESULT = "DYID_CAPTCHA_RESULT";

        /// <summary>
        /// Values for the banned item status
        /// </summary>
        public const string DYID_BAN_STATUS = "DYID_BAN_STATUS";
        /// <summary>
        /// The periods for limits of exchange of competition points to credits
        /// </summary>
        public const string DYID_COMP_POINTS_EXCHANGE_LIMIT_PERIODS = "DYID_COMP_POINTS_EXCHANGE_LIMIT_PERIODS";
        /// <summary>
        /// The filter types for top players statistics
        /// </summary>
        public const string DYID_TOP_PLAYERS_FILTER_TYPE = "DYID_TOP_PLAYERS_FILTER_TYPE";
        /// <summary>
        /// The filter types for balance adjustment operations.
        /// </summary>
        public const string DYID_BALANCE_ADJUSTMENT_FILTER_TYPE = "DYID_BALANCE_ADJUSTMENT_FILTER_TYPE";
        /// <summary>
        /// The periods for show inactive contests parameters.
        /// </summary>
        public const string DYID_SHOW_INACTIVE_CONTESTS_PERIOD = "DYID_SHOW_INACTIVE_CONTESTS_PERIOD";
        /// <summary>
        /// The player group usage types
        /// </summary>
        public const string DYID_PLAYER_GROUP_USAGE_TYPE = "DYID_PLAYER_GROUP_USAGE_TYPE";
        /// <summary>
        /// Metrics for player stat bubbles
        /// </summary>
        public const string DYID_PLAYER_STATS_METRICS = "DYID_PLAYER_STATS_METRICS";
        /// <summary>
        /// Steps to calculate life time for player stat bubbles
        /// </summary>
        public const string DYID_PLAYER_STATS_STEPS = "DYID_PLAYER_STATS_STEPS";
        /// <summary>
        /// Dimensions for player stat bubbles
        /// </summary>
        public const string DYID_PLAYER_STATS_DIMENSION = "DYID_PLAYER_STATS_DIMENSION";
        /// <summary>
        /// Statuses for player stat bubbles
        /// </summary>
        public const string DYID_PLAYER_STATS_STATUS = "DYID_PLAYER_STATS_STATUS";
        /// <summary>
        /// Statistics game types
        /// </summary>
        public const string DYID_STATS_GAME_TYPE = "DYID_STATS_GAME_TYPE";

        /// <summary>
        /// The tickets expiration reminder period types
        /// </summary>
        public const string DYID_TICKET_EXPIRATION_REMINDER_PERIOD = "DYID_TICKET_EXPIRATION_REMINDER_PERIOD";

        /// <summary>
        /// The play tournaments mission player must types
        /// </summary>
        public const string DYID_PLAY_TOURNAMENTS_MISSION_PLAYER_MUST = "DYID_PLAY_TOURNAMENTS_MISSION_PLAYER_MUST";

        /// <summary>
        /// The supported payment means types on client
        /// </summary>
        public const string DYID_SUPPORTED_PAYMENT_MEANS_TYPE = "DYID_SUPPORTED_PAYMENT_MEANS_TYPE";

        /// <summary>
        /// The supported payment system types on client
        /// </summary>
        public const string DYID_SUPPORTED_UNIFIED_PAYMENT_MEANS_TYPE = "DYID_SUPPORTED_UNIFIED_PAYMENT_MEANS_TYPE";

        /// <summary>
        /// The game bonus operation types
        /// </summary>
        public const string DYID_GAME_BONUS_STATUS = "DYID_GAME_BONUS_STATUS";

        /// <summary>
        /// Game types of play limits
        /// </summary>
        public const string DYID_PLAY_LIMITS_GAME_TYPE = "DYID_PLAY_LIMITS_GAME_TYPE";

        /// <summary>
        /// Groups of clients of play limits
        /// </summary>
        public const string DYID_PLAY_LIMITS_CLIENT_GROUP = "DYID_PLAY_LIMITS_CLIENT_GROUP";

        /// <summary>
        /// Meta types of games of play limits
        /// </summary>
        public const string DYID_PLAY_LIMITS_GAME_META_TYPE = "DYID_PLAY_LIMITS_GAME_META_TYPE";
        /// <summary>
        /// Blind position types of play limits
        /// </summary>
        public const string DYID_BLIND_POSITION = "DYID_BLIND_POSITION";

        /// <summary>
        /// The player and player suspicion types
        /// </summary>
        public const string DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE = "DYID_PLAYER_AND_PLAYER_SUSPICION_TYPE";

        /// <summary>
        /// The player and affiliate suspicion types
        /// </summary>
        public const string DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE = "DYID_PLAYER_AND_AFFILIATE_SUSPICION_TYPE";

        /// <summary>
        /// The player and black list suspicion types
        /// </summary>
        public const string DYID_BLACK_LIST_SUSPICION_TYPE = "DYID_BLACK_LIST_SUSPICION_TYPE";

        /// <summary>
        /// The other suspicion types
        /// </summary>
        public const string DYID_OTHERS_SUSPICION_TYPE = "DYID_OTHERS_SUSPICION_TYPE";

        /// <summary>
        /// The random prize automatic action periods
        /// </summary>
        public const string DYID_RANDOM_PRIZE_AUTOMATIC_ACTION_PERIOD = "DYID_RANDOM_PRIZE_AUTOMATIC_ACTION_PERIOD";

        /// <summary>
        /// The random prize automatic actions
        /// </summary>
        public const string DYID_RANDOM_PRIZE_AUTOMATIC_ACTION = "DYID_RANDOM_PRIZE_AUTOMATIC_ACTION";

        /// <summary>
        /// The iovation check result types
        /// </summary>
        public const string DYID_IOVATION_CHECK_RESULT_TYPE = "DYID_IOVATION_CHECK_RESULT_TYPE";

        /// <summary>
        /// The iovation check denial result types
        /// </summary>
        public const string DYID_IOVATION_CHECK_DENIAL_RESULT_TYPES = "DYID_IOVATION_CHECK_DENIAL_RESULT_TYPES";

        /// <summary>
        /// The clan statuses
        /// </summary>
        public const string DYID_CLAN_STATUS = "DYID_CLAN_STATUS";

        /// <summary>
        /// The clan joining request statuses
        /// </summary>
        public const string DYID_CLAN_JOINING_REQUEST_STATUS = "DYID_CLAN_JOINING_REQUEST_STATUS";

        /// <summary>
        /// The clan member roles
        /// </summary>
        public const string DYID_CLAN_MEMBER_ROLE = "DYID_CLAN_MEMBER_ROLE";

        /// <summary>
        /// The clan member statuses
        /// </summary>
        public const string DYID_CLAN_MEMBER_STATUS = "DYID_CLAN_MEMBER_STATUS";

        /// <summary>
        /// The clan game template statuses
        /// </summary>
        public const string DYID_CLAN_GAME_TEMPLATE_STATUS = "DYID_CLAN_GAME_TEMPLATE_STATUS";

        /// <summary>
        /// The clan transfer statuses
        /// </summary>
        public const string DYID_CLAN_TRANSFER_STATUS = "DYID_CLAN_TRANSFER_STATUS";

        /// <summary>
        /// The product types
        /// </summary>
        public const string DYID_PRODUCT_TYPE = "DYID_PRODUCT_TYPE";

        /// <summary>
        /// The price types
        /// </summary>
        public const string DYID_PRICE_TYPE = "DYID_PRICE_TYPE";

        /// <summary>
        /// The product statuses
        /// </summary>
        public const string DYID_PRODUCT_STATUS = "DYID_PRODUCT_STATUS";

        /// <summary>
        /// The purchase statuses
        /// </summary>
        public const string DYID_PURCHASE_STATUS = "DYID_PURCHASE_STATUS";

        /// <summary>
        /// Group types of Poker statistics hands attributes
        /// </summary>
        public const string DYID_POKER_STATISTICS_HAND_ATTRIBUTE_GROUPS = "DYID_POKER_STATISTICS_HAND_ATTRIBUTE_GROUPS";

        /// <summary>
        /// The player hand attributes
        /// </summary>
        public const string DYID_PLAYER_HAND_ATTRIBUTES = "DYID_PLAYER_HAND_ATTRIBUTES";

        /// <summary>
        /// The player hand attributes short names
        /// </summary>
        public const string DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME = "DYID_PLAYER_HAND_ATTRIBUTES_SHORT_NAME";

        /// <summary>
        /// The types of quick seat blocks
        /// </summary>
        public const string DYID_QUICKSEAT_BLOCK_TYPE = "DYID_QUICKSEAT_BLOCK_TYPE";

        /// <summary>
        /// The statuses of quick seat blocks
        /// </summary>
        public const string DYID_QUICKSEAT_BLOCK_STATUS = "DYID_QUICKSEAT_BLOCK_STATUS";

        /// <summary>
        /// The periods for statistics of table games
        /// </summary>
        public const string DYID_TABLE_GAMES_STATISTICS_PERIOD = "DYID_TABLE_GAMES_STATISTICS_PERIOD";

        /// <summary>
        /// The periods of time between successive uses of the same promocode
        /// </summary>
        public const string DYID_PROMOCODE_USAGE_PERIOD_UNIT = "DYID_PROMOCODE_USAGE_PERIOD_UNIT";

        /// <summary>
        /// The player positions
        /// </summary>
        public const string DYID_PLAYER_POSITION = "DYID_PLAYER_POSITION";

        /// <summary>
        /// The prizes distribution rules
        /// </summary>
        public const string DYID_PRIZES_DISTRIBUTION_RULE = "DYID_PRIZES_DISTRIBUTION_RULE";

        /// <summary>
        /// Third party heavyweight software
        /// </summary>
        public const string DYID_THIRD_PARTY_SOFT = "DYID_THIRD_PARTY_SOFT";

        /// <summary>
        /// Third party heavyweight software categories
        /// </summary>
        public const string DYID_THIRD_PARTY_SOFT_CATEGORY = "DYID_THIRD_PARTY_SOFT_CATEGORY";

        /// <summary>
        /// SMS provider types
        /// </summary>
        public const string DYID_SMS_PROVIDER_TYPE = "DYID_SMS_PROVIDER_TYPE";

        /// <summary>
        /// SMS sources
        /// </summary>
        public const string DYID_SMS_SOURCE = "DYID_SMS_SOURCE";

        /// <summary>
        /// Avatars packages statuses
        /// </summary>
        public const string DYID_AVATARS_PACK_STATUS = "DYID_AVATARS_PACK_STATUS";

        /// <summary>
        /// PlayerWallet attribute types
        /// </summary>
        public const string DYID_PLAYER_ATTRIBUTE_TYPE = "DYID_PLAYER_ATTRIBUTE_TYPE";

        /// <summary>
        /// Counter period types
        /// </summary>
        public const string DYID_COUNTER_PERIOD_TYPE = "DYID_COUNTER_PERIOD_TYPE";

        /// <summary>
        /// Periodic counter types
        /// </summary>
        public const string DYID_PERIODIC_COUNTER_TYPE = "DYID_PERIODIC_COUNTER_TYPE";

        //DICTIONARIES
        /// <summary>
        /// Countries dictionary.
        /// </summary>
        public const string SYNTH_COUNTRIES = "SYNTH_COUNTRIES";

        /// <summary>
        /// Countries dictionary with 'All' value.
        /// </summary>
        public const string SYNTH_COUNTRIES_WITH_ALL = "SYNTH_COUNTRIES_WITH_ALL";

        /// <summary>
        /// Countries dictionary without 'N/A' value.
        /// </summary>
        public const string SYNTH_COUNTRIES_WITHOUT_NA = "SYNTH_COUNTRIES_WITHOUT_NA";

        /// <summary>
        /// Black list types dictionary without country.
        /// </summary>
        public const string SYNTH_BLACK_LIST_TYPES_WOCOUNTRY = "SYNTH_BLACK_LIST_TYPES_WOCOUNTRY";

        /// <summary>
        /// Mail templates types dictionary.
        /// </summary>
        public const string SYNTH_MAIL_TEMPLATES = "SYNTH_MAIL_TEMPLATES";

        /// <summary>
        /// ON-OFF dictionary.
        /// </summary>
        public const string SYNTH_ON_OFF = "SYNTH_ON_OFF";

        /// <summary>
        /// Faces names with (no limits) value.
        /// </summary>
        public const string SYNTH_FACES_NAMES_WITH_NOWHERE = "SYNTH_FACES_NAMES_WITH_NOWHERE";

        /// <summary>
        /// Tourney types dictionary for Regular and Sit_N_Go and Windfall tournaments rule restrictions.
        /// </summary>
        public const string SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL = "SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL";

        /// <summary>
        /// Tourney types dictionary for player notification.
        /// </summary>
        public const string SYNTH_TOURNEY_TYPE_FOR_PLAYER_NOTIFICATION = "SYNTH_TOURNEY_TYPE_FOR_PLAYER_NOTIFICATION";

        /// <summary>
        /// Scheduled tournaments dictionary.
        /// </summary>
        public const string SYNTH_SCHEDULED_TOURNAMENT_TYPE = "SYNTH_SCHEDULED_TOURNAMENT_TYPE";

        /// <summary>
        /// Game category dictionaby for player notifications.
        /// </summary>
        public const string SYNTH_GAME_CATEGORY_FOR_PLAYER_NOTIFICATION = "SYNTH__GAME_CATEGORY";

        /// <summary>
        /// Cards emission payment types dictionary 
        /// </summary>
        public const string SYNTH_CARDS_EMISSION_PAYMENT_TYPE = "SYNTH_CARDS_EMISSION_PAYMENT_TYPE";

        /// <summary>
        /// Player and agent user types dictionary
        /// </summary>
        public const string SYNTH_PLAYER_AND_AGENT_USER_TYPE = "SYNTH_PLAYER_AND_AGENT_USER_TYPE";

        /// <summary>
        /// Transacion user types dictionary
        /// </summary>
        public const string SYNTH_TRANSACTION_USER_TYPE = "SYNTH_TRANSACTION_USER_TYPE";

        /// <summary>
        /// The creator types
        /// </summary>
        public const string SYNTH_CREATOR_TYPE = "SYNTH_CREATOR_TYPE";

        /// <summary>
        /// The referrer types
        /// </summary>
        public const string SYNTH_REFERRER_TYPE = "SYNTH_REFERRER_TYPE";

        /// <summary>
        /// The condition referrer types
        /// </summary>
        public const string SYNTH_CONDITION_REFERRER_TYPE = "SYNTH_CONDITION_REFERRER_TYPE";

        /// <summary>
        /// The restriction period types
        /// </summary>
        public const string SYNTH_RESTRICTION_PERIOD_TYPE = "SYNTH_RESTRICTION_PERIOD_TYPE";

        /// <summary>
        /// Sex types for players
        /// </summary>
        public const string SYNTH_PLAYER_SEXTYPE = "SYNTH_PLAYER_SEXTYPE";

        /// <summary>
        /// Online usability statuses of the user
        /// </summary>
        public const string SYNTH_PLAYER_STATUS = "SYNTH_PLAYER_STATUS";

        /// <summary>
        /// Statuses of players for mailing
        /// </summary>
        public const string SYNTH_MAILING_PLAYER_STATUS = "SYNTH_MAILING_PLAYER_STATUS";

        /// <summary>
        /// Active statuses of players
        /// </summary>
        public const string SYNTH_ACTIVE_PLAYER_STATUS = "SYNTH_ACTIVE_PLAYER_STATUS";

        /// <summary>
        /// Player levels for payouts trusted flags
        /// </summary>
        public const string SYNTH_TRUSTED_NOT_TRUSTED = "SYNTH_TRUSTED_NOT_TRUSTED";

        /// <summary>
        /// Allowed or denied flags
        /// </summary>
        public const string SYNTH_ALLOWED_DENIED = "SYNTH_ALLOWED_DENIED";

        /// <summary>
        /// Player levels for payouts trusted flags with ANY option
        /// </summary>
        public const string SYNTH_TRUSTED_NOT_TRUSTED_ANY = "SYNTH_TRUSTED_NOT_TRUSTED_ANY";

        /// <summary>
        /// The promo types
        /// </summary>
        public const string SYNTH_PROMO_TYPE = "SYNTH_PROMO_TYPE";

        /// <summary>
        /// Accounting operations context
        /// </summary>
        public const string SYNTH_ACCOUNTING_OPERATIONS_CONTEXT = "SYNTH_ACCOUNTING_OPERATIONS_CONTEXT";

        /// <summary>
        /// Leaderboard Settings periods
        /// </summary>
        public const string SYNTH_LEADERBOARD_SETTINGS_PERIODS = "SYNTH_LEADERBOARD_SETTINGS_PERIODS";
        /// <summary>
        /// Leaderboard Settings periods for admin
        /// </summary>
        public const string SYNTH_LEADERBOARD_SETTINGS_PERIOD = "SYNTH_LEADERBOARD_SETTINGS_PERIOD";

        /// <summary>
        /// The medal types
        /// </summary>
        public const string SYNTH_MEDAL_TYPES = "SYNTH_MEDAL_TYPES";

        /// <summary>
        /// The operating system types
        /// </summary>
        public const string SYNTH_OPERATING_SYSTEM_TYPE = "SYNTH_OPERATING_SYSTEM_TYPE";

        /// <summary>
        /// Player Access area
        /// </summary>
        public const string SYNTH_PLAYER_ACCESS_AREA = "SYNTH_PLAYER_ACCESS_AREA";

        /// <summary>
        /// Agent Access area
        /// </summary>
        public const string SYNTH_AGENT_ACCESS_AREA = "SYNTH_AGENT_ACCESS_AREA";

        /// <summary>
        /// Affiliate Access area
        /// </summary>
        public const string SYNTH_AFFILIATE_ACCESS_AREA = "SYNTH_AFFILIATE_ACCESS_AREA";

        /// <summary>
        /// The remote history activity categories
        /// </summary>
        public const string SYNTH_REMOTE_HISTORY_ACTIVITY_CATEGORY = "SYNTH_REMOTE_HISTORY_ACTIVITY_CATEGORY";

        /// <summary>
        /// Payment System types
        /// </summary>
        public const string SYNTH_PAYMENT_SYSTEMS = "SYNTH_PAYMENT_SYSTEMS";

        /// <summary>
        /// The languages used for spoken messages
        /// </summary>
        public const string SYNTH_LANGUAGES = "SYNTH_LANGUAGES";

        /// <summary>
        /// News Types
        /// </summary>
        public const string SYNTH_NEWS_TYPES = "SYNTH_NEWS_TYPES";

        /// <summary>
        /// Types of customized templates
        /// </summary>
        public const string SYNTH_TEMPLATE_TYPES = "SYNTH_TEMPLATE_TYPES";

        /// <summary>
        /// Tournament settings statuses
        /// </summary>
        public const string SYNTH_TOURNAMENT_SETTINGS_STATUS = "SYNTH_TOURNAMENT_SETTINGS_STATUS";

        /// <summary>
        /// Tournament series statuses
        /// </summary>
        public const string SYNTH_TOURNAMENT_SERIES_STATUS = "SYNTH_TOURNAMENT_SERIES_STATUS";

        /// <summary>
        /// Sorted tournament attributes 
        /// </summary>
        public const string SYNTH_SORTED_TOURNAMENT_ATTRIBUTES = "SYNTH_SORTED_TOURNAMENT_ATTRIBUTES";

        /// <summary>
        /// Sorted tournament attributes short names
        /// </summary>
        public const string SYNTH_SORTED_TOURNAMENT_ATTRIBUTES_SHORT_NAMES = "SYNTH_SORTED_TOURNAMENT_ATTRIBUTES_SHORT_NAMES";

        /// <summary>
        /// Sorted poker table attributes 
        /// </summary>
        public const string SYNTH_SORTED_POKER_TABLE_ATTRIBUTES = "SYNTH_SORTED_POKER_TABLE_ATTRIBUTES";

        /// <summary>
        /// Sorted poker table attributes short names
        /// </summary>
        public const string SYNTH_SORTED_POKER_TABLE_ATTRIBUTES_SHORT_NAMES = "SYNTH_SORTED_POKER_TABLE_ATTRIBUTES_SHORT_NAMES";

        /// <summary>
        /// Sorted poker table attributes without "table boost"
        /// </summary>
        public const string SYNTH_POKER_TABLE_ATTRIBUTES_WITHOUT_TABLE_BOOST = "SYNTH_POKER_TABLE_ATTRIBUTES_WITHOUT_TABLE_BOOST";

        /// <summary>
        /// Sorted Chinese poker table attributes
        /// </summary>
        public const string SYNTH_POKER_CHINESE_TABLE_ATTRIBUTES = "SYNTH_POKER_CHINESE_TABLE_ATTRIBUTES";

        /// <summary>
        /// Payment mean statuses for configuring payment mean limits
        /// </summary>
        public const string SYNTH_PAYMENT_MEAN_STATUSES = "SYNTH_PAYMENT_MEAN_STATUSES";

        /// <summary>
        /// Flags for configuring payment mean limits
        /// </summary>
        public const string SYNTH_HAS_PAYMENT_MEAN_STATES = "SYNTH_HAS_PAYMENT_MEAN_STATES";

        /// <summary>
        /// The restriction types
        /// </summary>
        public const string SYNTH_RESTRICTION_TYPE = "SYNTH_RESTRICTION_TYPE";

        /// <summary>
        /// The Jackpot Types
        /// </summary>
        public const string SYNTH_JACKPOT_TYPE = "SYNTH_JACKPOT_TYPE";

        /// <summary>
        /// Avatars packages statuses
        /// </summary>
        public const string SYNTH_AVATARS_PACK_STATUS = "SYNTH_AVATARS_PACK_STATUS";

        /// <summary>
        /// Collection of available dictionary ids
        /// </summary>
        private static readonly ICollection<string> dictionaryIds;

        /// <summary>
        /// Gets the dictionary id
        /// </summary>
        public static ICollection<string> DictionaryIds
        {
            // Returns the one shared instance built by the static constructor on every call, so
            // every caller sees the same set of DYID_ keys.
            get { return dictionaryIds; }
        }

        /// <summary>
        /// Runs once, before the first use of DictionaryIds. Reading one of the constants above
        /// does not trigger it, because C# inlines const values at the call site when the caller is
        /// compiled. The same inlining means a changed constant value only reaches other assemblies
        /// after they are rebuilt. Any exception thrown here surfaces as a
        /// TypeInitializationException, and every later access to DictionaryIds fails the same way
        /// for the life of the AppDomain.
        /// </summary>
        static DictionariesEnum()
        {
            // Filled only inside this constructor. The list is built by reflection, so adding a
            // new DYID_ constant is enough to include it, with no hand-kept list to update.
            dictionaryIds = new System.Collections.ObjectModel.Collection<string>();
            // With no arguments, GetFields returns only public fields, both static and instance.
            // The private dictionaryIds field is therefore never visited. Reflection does not
            // promise any field order, so callers should not rely on the order of DictionaryIds
            // matching the order of the declarations.
            foreach (System.Reflection.FieldInfo fi in typeof(DictionariesEnum).GetFields())
            {
                // Constants are static literal fields, so IsLiteral keeps only the const
                // declarations. That excludes dictionaryIds, which is static readonly rather than
                // literal. The FieldType check makes the string cast below hold for every field
                // that passes.
                if (fi.FieldType == typeof(string) && fi.IsPublic && fi.IsLiteral)
                {
                    // A null target is what GetValue expects for a static field. For a const it
                    // returns the compiled literal.
                    string val = (string)fi.GetValue(null);
                    // The filter reads the value, not the field name, and requires the "DYID_"
                    // prefix at index 0. So DYID_LEADERBOARD_ATTRIBUTES is included under its
                    // value "DYID_CONTEST_ATTRIBUTES". Every SYNTH_ value is left out. The
                    // comparison is ordinal: it is case-sensitive and not affected by the current
                    // culture, so "dyid_x" is skipped. A value with the prefix further in, such as
                    // "X_DYID_A" (where IndexOf returns 2), is skipped too.
                    if (val.IndexOf("DYID_", StringComparison.Ordinal) == 0)
                    {
                        // Collection allows duplicates. Two constants sharing one DYID_ value
                        // would put that key in the list twice, so keep the DYID_ values distinct.
                        dictionaryIds.Add(val);
                    }
                }
            }
        }
    }
    #endregion DictionariesEnum
}
