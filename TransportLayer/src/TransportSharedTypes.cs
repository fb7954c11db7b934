/*
 * Declares holders for the identifiers of shared enumerations. Each class has one public field per
 * named case; most fields are int, and TConditionOperationsIds uses strings instead. No field is
 * assigned here, so an instance created in code has every int at zero and every string null until
 * other code fills it. While unfilled, all cases of a holder compare equal, so a received id
 * matched against such an instance fits every case. Every class but TAvatarStatuses derives from
 * TBaseTransportObject and so travels like the other transport objects.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TAdminStatuses : TBaseTransportObject {
        public int active;
        public int locked;
    }
    /// <summary>
    /// Agent statuses have four cases, compared with two for administrators. Code that branches on
    /// agent status has failed and pending to handle as well as active and locked.
    /// </summary>
    public class TAgentStatuses : TBaseTransportObject {
        public int active;
        public int failed;
        public int locked;
        public int pending;
    }
    /// <summary>
    /// Names the kind of object an audit log entry refers to, with eighteen cases.
    /// </summary>
    public class TAuditLogObjectType : TBaseTransportObject {
        public int ADMIN;
        public int ADMIN_ROLE;
        public int AGENT;
        public int CLAN;
        public int COMP_POINTS_SETTINGS;
        public int CURRENCY_EXCHANGE_RATES;
        public int GAME_MACHINE;
        public int GAME_TABLE_SETTINGS;
        public int PLAYER;
        public int PLAYER_NOTIFICATION;
        public int POKER_TABLE_SETTINGS;
        public int PROMOTIONAL_CODE;
        public int SMS_PROVIDER;
        public int SYSTEN;
        public int TOURNAMENT;
        public int TOURNAMENT_SETTINGS;
        public int WALLET_SETTINGS;
        public int WEBMASTER;
    }
    /// <summary>
    /// A broader grouping with ten categories. Several of them share names with TAuditLogObjectType
    /// fields, such as ADMIN, ADMIN_ROLE, CLAN, GAME_MACHINE and PLAYER. The two holders are
    /// separate instances, so same-named fields need not hold the same number.
    /// </summary>
    public class TAuditLogOperationCategory : TBaseTransportObject {
        public int ADMIN;
        public int ADMIN_ROLE;
        public int CASHIER;
        public int CLAN;
        public int COMP_POINTS;
        public int GAME_MACHINE;
        public int PLAYER;
        public int PROMOTIONS;
        public int TABLES;
        public int TOURNAMENTS;
    }
    /// <summary>
    /// Forty-five operation ids, kept in ordinal name order. Several come in pairs where one undoes
    /// the other, such as BAN_PLAYER and UNBAN_PLAYER, LOCK_ADMIN and UNLOCK_ADMIN, and
    /// PAUSE_TOURNAMENT and UNPAUSE_TOURNAMENT.
    /// </summary>
    public class TAuditLogOperationTypes : TBaseTransportObject {
        public int ACTIVATE_PLAYER;
        public int ADMIN_FAILED_LOGIN;
        public int ADMIN_LOGIN;
        public int ADMIN_LOGIN_VIA_USER;
        public int ADMIN_LOGOUT;
        public int ADMIN_PERMISSIONS_CHANGED;
        public int ADMIN_PROFILE_SETTINGS_UPDATED;
        public int BAN_PLAYER;
        public int CANCEL_PLAYER_NOTIFICATION;
        public int CANCEL_TOURNAMENT;
        public int CLOSE_TABLE;
        public int CP_AVAILABILITY;
        public int CP_EARN_SETTINGS_UPDATED;
        public int CP_EXCHANGE_RATES_UPDATED;
        public int CP_LEVELS_UPDATED;
        public int CREATE_ADMIN;
        public int CREATE_ADMIN_ROLE;
        public int CREATE_PLAYER;
        public int CREATE_PLAYER_NOTIFICATION;
        public int CURRENCY_EXCHANGE_RATES_UPDATED;
        public int DELETE_ADMIN_ROLE;
        public int DELETE_PLAYER;
        public int DISTRIBUTE_PRIZES_ON_CANCELLATION;
        public int EDIT_PLAYER_NOTIFICATION;
        public int GAME_MACHINE_STATUS_CHANGED;
        public int GAME_MACHINE_TEST_MODE_CHANGED;
        public int GAME_SETTINGS_CHANGED;
        public int KICK_PLAYER_FROM_TOURNAMENT;
        public int LOCK_ADMIN;
        public int LOCK_PLAYER;
        public int PAUSE_TOURNAMENT;
        public int PLAYER_LIMIT_UPDATED;
        public int PLAYER_PERSONAL_INFO_UPDATED;
        public int PLAYER_PROFILE_SETTINGS_UPDATED;
        public int POKER_TABLE_STATUS_CHANGED;
        public int RESTRICT_PLAYER;
        public int SMS_PROVIDER_SETTINGS_UPDATED;
        public int TOURNAMENTS_CONTINUE_ALL;
        public int TOURNAMENTS_PAUSE_ALL;
        public int TOURNAMENT_SETTING_STATUS_CHANGED;
        public int UNBAN_PLAYER;
        public int UNLOCK_ADMIN;
        public int UNPAUSE_TOURNAMENT;
        public int UPDATE_ADMIN_ROLE;
        public int WALLET_SETTINGS_UPDATED;
    }
    /// <summary>
    /// Review states for an avatar, named in lower case. Unlike the other holders here, it declares
    /// no base class, so it is not a TBaseTransportObject and cannot be passed where that type is
    /// required.
    /// </summary>
    public class TAvatarStatuses {
        public int approved;
        public int awaiting;
        public int rejected;
    }
    public class TAvatarType : TBaseTransportObject {
        public int CUSTOM;
        public int STANDARD;
        public int SYSTEM;
    }
    public class TAvatarsPackStatus : TBaseTransportObject {
        public int ARCHIVED;
        public int DELETED;
        public int PUBLISHED;
        public int UNPUBLISHED;
    }
    public class TBanErrors : TBaseTransportObject {
        public int CREATED;
        public int PLAYER_TOOK_PLACE;
        public int TABLE_IS_CLOSED;
        public int TOURNAMENT_IS_FINISHED;
    }
    public class TBanStatuses : TBaseTransportObject {
        public int ACTIVE;
        public int CANCELED;
        public int EXECUTED;
    }
    public class TBanTypes : TBaseTransportObject {
        public int BAN_IN_TOURNAMENT;
        public int BAN_ON_TABLE;
        public int KICK_FROM_TOURNAMENT;
    }
    /// <summary>
    /// Seven kinds of value a blacklist entry can match. They range from contact details such as
    /// EMAIL, PHONE, ADDRESS and FULLNAME to network ones such as IPADDRESS and DOMAIN, plus
    /// COUNTRY.
    /// </summary>
    public class TBlackListTypes : TBaseTransportObject {
        public int ADDRESS;
        public int COUNTRY;
        public int DOMAIN;
        public int EMAIL;
        public int FULLNAME;
        public int IPADDRESS;
        public int PHONE;
    }
    public class TBlindPositions : TBaseTransportObject {
        public int BUTTON;
        public int SMALL_BIG;
    }
    /// <summary>
    /// Twelve bonus setting kinds. FLAT_AMOUNT and PRIZE_POOL each have a variant proportional to
    /// LBP, and PRIZE_POOL also has an equal-share variant.
    /// </summary>
    public class TBonusSettingTypes : TBaseTransportObject {
        public int EXCLUDE_FROM_GROUP;
        public int FLAT_AMOUNT;
        public int FLAT_AMOUNT_PROPORTIONAL_TO_LBP;
        public int INCLUDE_TO_GROUP;
        public int OFFLINE_PRIZE;
        public int PERCENT_OF_DEPOSIT;
        public int PRIZE_POOL_EQUALLY;
        public int PRIZE_POOL_PROPORTIONAL_TO_LBP;
        public int RANDOM_PRIZE;
        public int TICKET_TO_SETTING;
        public int TICKET_TO_TOURNAMENT;
        public int UPGRADE_CP_LEVEL;
    }
    public class TBotSettingsStatus : TBaseTransportObject {
        public int active;
        public int inactive;
    }
    /// <summary>
    /// Besides active and inactive, this holder has the in-between cases activating and
    /// deactivating, which TBotSettingsStatus lacks.
    /// </summary>
    public class TBotStrategyStatus : TBaseTransportObject {
        public int activating;
        public int active;
        public int deactivating;
        public int inactive;
    }
    /// <summary>
    /// Holds a single case, goldjackpot.
    /// </summary>
    public class TBotStrategyTypes : TBaseTransportObject {
        public int goldjackpot;
    }
    /// <summary>
    /// Field names mix styles: camelCase agent and sub-agent cases, the snake_case
    /// cost_per_acquisition, revenue_share and sub_affiliate, and agentrevenueShareOnline with a
    /// lower-case r. Refer to each field by its exact name.
    /// </summary>
    public class TCampaignTypes : TBaseTransportObject {
        public int agentGrossRevenueOffline;
        public int agentGrossRevenueOnline;
        public int agentPayPerAcquisition;
        public int agentRevenuePerVipMember;
        public int agentRevenueShareOffline;
        public int agentrevenueShareOnline;
        public int cost_per_acquisition;
        public int revenue_share;
        public int subAgentGrossOffline;
        public int subAgentGrossOnline;
        public int subAgentOffline;
        public int subAgentOnline;
        public int sub_affiliate;
    }
    public class TCaptchaResults : TBaseTransportObject {
        public int FAILED;
        public int IN_PROGRESS;
        public int PASSED;
    }
    /// <summary>
    /// Four ways to set when a cash drop pays out: immediate, nextDay, nearestWeekday and manual.
    /// </summary>
    public class TCashDropPayoutDateType : TBaseTransportObject {
        public int immediate;
        public int manual;
        public int nearestWeekday;
        public int nextDay;
    }
    /// <summary>
    /// Three prize kinds, bonuses, jackpot and prizePool, each with a _differByStakes variant,
    /// giving six cases.
    /// </summary>
    public class TCashDropPrizeTypes : TBaseTransportObject {
        public int bonuses;
        public int bonuses_differByStakes;
        public int jackpot;
        public int jackpot_differByStakes;
        public int prizePool;
        public int prizePool_differByStakes;
    }
    public class TCashoutStatus : TBaseTransportObject {
        public int closed;
        public int opened;
    }
    public class TCasinoGameMathGui : TBaseTransportObject {
        public int empty;
        public int fightingKings;
    }
    /// <summary>
    /// Five chat accessibility cases: ALL and FORBIDDEN, plus IN_PLAY, REGISTERED and SEATING.
    /// </summary>
    public class TChatAccessibilities : TBaseTransportObject {
        public int ALL;
        public int FORBIDDEN;
        public int IN_PLAY;
        public int REGISTERED;
        public int SEATING;
    }
    public class TClanGameTemplateStatuses : TBaseTransportObject {
        public int DISABLED;
        public int ENABLED;
    }
    /// <summary>
    /// Clan joining requests use the same three case names as TClanTransferStatuses. They live in
    /// separate holders, so their values need not match.
    /// </summary>
    public class TClanJoiningRequestStatuses : TBaseTransportObject {
        public int APPROVED;
        public int DECLINED;
        public int PENDING;
    }
    public class TClanMemberRoles : TBaseTransportObject {
        public int DIRECTOR;
        public int MANAGER;
        public int MEMBER;
    }
    public class TClanMemberStatuses : TBaseTransportObject {
        public int ACTIVE;
        public int QUIT;
    }
    /// <summary>
    /// Besides ACTIVE and DELETED, a clan can be in the DELETING case.
    /// </summary>
    public class TClanStatuses : TBaseTransportObject {
        public int ACTIVE;
        public int DELETED;
        public int DELETING;
    }
    public class TClanTransferStatuses : TBaseTransportObject {
        public int APPROVED;
        public int DECLINED;
        public int PENDING;
    }
    /// <summary>
    /// The exchange objects in the comp-points types carry their exchangeType as a TGuid, not as
    /// one of these int fields.
    /// </summary>
    public class TCompPointsExchangeType : TBaseTransportObject {
        public int freeCash;
        public int tournamentBuyIn;
        public int withdrawRestrictedCash;
    }
    /// <summary>
    /// TCompPointsEarnStructure.structureType is likewise a TGuid rather than an int from this
    /// holder.
    /// </summary>
    public class TCompPointsStructureTypes : TBaseTransportObject {
        public int betSum;
        public int pokerRake;
        public int roundSum;
    }
    /// <summary>
    /// The largest holder, with ninety-eight cases. Many form families over seven time windows:
    /// CURRENT_DAY, CURRENT_WEEK, CURRENT_MONTH, LAST_DAY, LAST_WEEK, LAST_MONTH and TOTAL. These
    /// cover deposit, approved deposit and approved withdrawal sums, earned comp points, gain/loss
    /// and revenue. The DEPOSITOR, GAINLOSS, REVENUE and WITHDRAWER class cases each come as a
    /// LIFETIME and ROLLING pair.
    /// </summary>
    public class TConditionObjectTypes : TBaseTransportObject {
        public int APPROVED_DEPOSIT_SUM_CURRENT_DAY;
        public int APPROVED_DEPOSIT_SUM_CURRENT_MONTH;
        public int APPROVED_DEPOSIT_SUM_CURRENT_WEEK;
        public int APPROVED_DEPOSIT_SUM_LAST_DAY;
        public int APPROVED_DEPOSIT_SUM_LAST_MONTH;
        public int APPROVED_DEPOSIT_SUM_LAST_WEEK;
        public int APPROVED_DEPOSIT_SUM_TOTAL;
        public int APPROVED_WITHDRAWAL_SUM_CURRENT_DAY;
        public int APPROVED_WITHDRAWAL_SUM_CURRENT_MONTH;
        public int APPROVED_WITHDRAWAL_SUM_CURRENT_WEEK;
        public int APPROVED_WITHDRAWAL_SUM_LAST_DAY;
        public int APPROVED_WITHDRAWAL_SUM_LAST_MONTH;
        public int APPROVED_WITHDRAWAL_SUM_LAST_WEEK;
        public int APPROVED_WITHDRAWAL_SUM_TOTAL;
        /// <summary>
        /// BOOLEAN_TYPE, INTEGER_TYPE, MONEY_TYPE and STRING_TYPE name plain value kinds, and they
        /// sit among the cases that name domain data.
        /// </summary>
        public int BOOLEAN_TYPE;
        public int CASINO_GAME;
        public int CASINO_GAME_CATEGORY;
        public int CLAN;
        public int COUNTRY_REGION_TYPE;
        public int COUNTRY_TYPE;
        public int DATE_SERVER_TIMEZONE;
        public int DAYS_SINCE_LAST_BOOST_PLAYED;
        public int DAYS_SINCE_LAST_CASINO_GAME_PLAYED;
        public int DAYS_SINCE_LAST_SIT_AND_GO_PLAYED;
        public int DAYS_SINCE_LAST_TABLE_PLAYED;
        public int DAYS_SINCE_LAST_TOURNAMENT_PLAYED;
        public int DAYS_SINCE_LAST_WINDFALL_PLAYED;
        public int DEPOSITOR_CLASS_LIFETIME;
        public int DEPOSITOR_CLASS_ROLLING;
        public int DEPOSIT_SUM_CURRENT_DAY;
        public int DEPOSIT_SUM_CURRENT_MONTH;
        public int DEPOSIT_SUM_CURRENT_WEEK;
        public int DEPOSIT_SUM_LAST_DAY;
        public int DEPOSIT_SUM_LAST_MONTH;
        public int DEPOSIT_SUM_LAST_WEEK;
        public int DEPOSIT_SUM_TOTAL;
        public int EARNED_CP_CURRENT_DAY;
        public int EARNED_CP_CURRENT_MONTH;
        public int EARNED_CP_CURRENT_WEEK;
        public int EARNED_CP_LAST_DAY;
        public int EARNED_CP_LAST_MONTH;
        public int EARNED_CP_LAST_WEEK;
        public int EARNED_CP_TOTAL;
        public int EXTENDED_MONEY;
        public int FACE_TYPE;
        public int FAVORITE_GAME;
        public int FAVORITE_GAME_KIND;
        public int GAINLOSS_CLASS_LIFETIME;
        public int GAINLOSS_CLASS_ROLLING;
        public int GAINLOSS_CURRENT_DAY;
        public int GAINLOSS_CURRENT_MONTH;
        public int GAINLOSS_CURRENT_WEEK;
        public int GAINLOSS_LAST_DAY;
        public int GAINLOSS_LAST_MONTH;
        public int GAINLOSS_LAST_WEEK;
        public int GAINLOSS_TOTAL;
        public int GAME;
        public int GAMER_STYLE;
        public int GAME_CURRENCY;
        public int INTEGER_FORMULA;
        public int INTEGER_TYPE;
        public int IP_TYPE;
        public int LANGUAGE_TYPE;
        public int MONEY_TYPE;
        public int OPERATING_SYSTEM;
        public int PLAYER_BIRTHDAY;
        public int PLAYER_CP_LEVEL_TYPE;
        public int PLAYER_GROUP;
        public int PLAYER_SEX_TYPE;
        public int PLAYER_STATUS;
        public int POKER_TABLE_ATTRIBUTE;
        public int PROMO_CODE;
        public int REFERRER_TYPE;
        public int REMOTE_CASINO_GAME;
        public int REMOTE_CASINO_SYSTEM;
        public int REVENUE_CLASS_LIFETIME;
        public int REVENUE_CLASS_ROLLING;
        public int REVENUE_CURRENT_DAY;
        public int REVENUE_CURRENT_MONTH;
        public int REVENUE_CURRENT_WEEK;
        public int REVENUE_LAST_DAY;
        public int REVENUE_LAST_MONTH;
        public int REVENUE_LAST_WEEK;
        public int REVENUE_TOTAL;
        public int SEATS_COUNT;
        public int SLOT_MACHINE_AVAILABILITY_TYPE;
        public int STATS_GAME_TYPE;
        public int STRING_TYPE;
        public int SUSPICION_TYPE;
        public int TAG;
        public int TOURNAMENT_ATTRIBUTE;
        public int TOURNAMENT_CURRENCY;
        public int TOURNAMENT_REGISTRATION_TYPE;
        public int TOURNAMENT_TYPE;
        public int USER_LOGIN;
        public int WINDFALL_MULTIPLIER;
        public int WITHDRAWER_CLASS_LIFETIME;
        public int WITHDRAWER_CLASS_ROLLING;
    }
    /// <summary>
    /// Unlike the other holders, ids here are strings. An unfilled instance therefore has every
    /// field null rather than zero, and ids are compared as strings. Its twenty-five operations
    /// include positive and negated pairs such as IS_EQUALS and IS_NOT_EQUAL, IS_LIKE and
    /// IS_NOT_LIKE, IS_BETWEEN and IS_NOT_BETWEEN, IS_ANY_OF and IS_NONE_OF, and IS_NULL_OR_EMPTY
    /// and IS_NOT_NULL_OR_EMPTY.
    /// </summary>
    public class TConditionOperationsIds : TBaseTransportObject {
        public string IS_ANY_OF;
        public string IS_BETWEEN;
        public string IS_EQUALS;
        public string IS_GREATER_EQUAL;
        public string IS_GREATER_THAN;
        public string IS_LAST_MONTH;
        public string IS_LAST_WEEK;
        public string IS_LAST_YEAR;
        public string IS_LESS_EQUAL;
        public string IS_LESS_THAN;
        public string IS_LIKE;
        public string IS_NEXT_MONTH;
        public string IS_NEXT_WEEK;
        public string IS_NONE_OF;
        public string IS_NOT_BETWEEN;
        public string IS_NOT_EQUAL;
        public string IS_NOT_LIKE;
        public string IS_NOT_NULL_OR_EMPTY;
        public string IS_NULL_OR_EMPTY;
        public string IS_THIS_MONTH;
        public string IS_THIS_WEEK;
        public string IS_THIS_YEAR;
        public string IS_TODAY;
        public string IS_TOMORROW;
        public string IS_YESTERDAY;
    }
}
