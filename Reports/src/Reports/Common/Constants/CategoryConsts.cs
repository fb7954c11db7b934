namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
    /// <summary>
    /// Category consts.
    /// </summary>
    public static class CategoryConsts
    {
        /// <summary>
        /// ID
        /// </summary>
        public const string ID = "Id";

        /// <summary>
        /// ID order
        /// </summary>
        public const int ID_ORD = 100;

        /// <summary>
        /// Server info
        /// </summary>
        public const string SERVER_INFO = "Server info";

        /// <summary>
        /// Server info order
        /// </summary>
        public const int SERVER_INFO_ORD = 1;

        /// <summary>
        /// Admin account
        /// </summary>
        public const string ADMIN_ACCOUNT = "Admin account";

        /// <summary>
        /// Admin account order
        /// </summary>
        public const int ADMIN_ACCOUNT_ORD = 2;

        /// <summary>
        /// Bonus
        /// </summary>
        public const string BONUS = "Bonuses";

        /// <summary>
        /// Bonus order
        /// </summary>
        public const int BONUS_ORD = 6;

        /// <summary>
        /// House data
        /// </summary>
        public const string DATA_BY_END_PERIOD = "House data by the end of the period";

        /// <summary>
        /// House data order
        /// </summary>
        public const int DATA_BY_END_PERIOD_ORD = 1;

        /// <summary>
        /// House data
        /// </summary>
        public const string DATA_FOR_PERIOD = "House data for the period";

        /// <summary>
        /// House data order
        /// </summary>
        public const int DATA_FOR_PERIOD_ORD = 2;

        /// <summary>
        /// Player
        /// </summary>
        internal const string PLAYER = "Player";

        /// <summary>
        /// Player order
        /// </summary>
        internal const int PLAYER_ORD = 1;

        /// <summary>
        /// Agent
        /// </summary>
        internal const string AGENT = "Agent";

        /// <summary>
        /// Agent order
        /// </summary>
        internal const int AGENT_ORD = 1;

        /// <summary>
        /// Address
        /// </summary>
        internal const string ADDRESS = "Address";

        /// <summary>
        /// Address order
        /// </summary>
        internal const int ADDRESS_ORD = 2;

        /// <summary>
        /// Card
        /// </summary>
        internal const string CARD = "Card";

        /// <summary>
        /// Card order
        /// </summary>
        internal const int CARD_ORD = 8;

        /// <summary>
        /// CC Address
        /// </summary>
        internal const string CC_ADDRESS = "CC Address";

        /// <summary>
        /// CC Address order
        /// </summary>
        internal const int CC_ADDRESS_ORD = 9;

        /// <summary>
        /// Campaign info.
        /// </summary>
        public const string CAMPAIGN_INFO = "Campaign info"; 

        /// <summary>
        /// Campaign info order.
        /// </summary>
        public const int CAMPAIGN_INFO_ORD = 6;

        /// <summary>
        /// Campaign
        /// </summary>
        public const string CAMPAIGN = "Campaign";

        /// <summary>
        /// Campaign order
        /// </summary>
        public const int CAMPAIGN_ORD = 6;

        /// <summary>
        /// Campaign stats
        /// </summary>
        public const string CAMPAIGN_STATS = "Campaign stats";

        /// <summary>
        /// Campaign stats order
        /// </summary>
        public const int CAMPAIGN_STATS_ORD = 7;

        /// <summary>
        /// These order values have no matching name constant in this class.
        /// </summary>
        public const int CASH_WALLETS_EXCHANGES_ORD = 1;
        public const int PLAY_MONEY_RESET_SETTINGS_ORD = 2;
        public const int TOKENS_RESET_SETTINGS_ORD = 3;

        /// <summary>
        /// There is no order constant for this category.
        /// </summary>
        internal const string WALLET_SETTINGS = "Wallet Settings";

        public const string RESERVE_LIMITS = "Reserve limits";
        public const string TIMEOUT_SETTINGS = "Timeout settings";
        /// <summary>
        /// The ORDER suffix here differs from the ORD suffix used elsewhere in this class.
        /// </summary>
        public const int RESERVE_LIMITS_ORDER = 2;
        public const int TIMEOUT_SETTINGS_ORDER = 3;

        /// <summary>
        /// The Timeouts through Period Filters categories are ordered 0 to 6 in declaration order.
        /// </summary>
        public const int TIMEOUTS_ORD = 0;
        public const string TIMEOUTS = "Timeouts";

        public const int CARD_DEALING_DELAYS_ORD = 1;
        public const string CARD_DEALING_DELAYS = "Card dealing delays";

        public const int ANIMATION_TIME_ORD = 2;
        public const string ANIMATION_TIME = "Animation time";

        public const int BUYIN_OBLIGATION_ORD = 3;
        public const string BUYIN_OBLIGATION = "Buy-in obligation for short-stacks";

        public const int INACTIVITY_SETTINGS_ORD = 4;
        public const string INACTIVITY_SETTINGS = "Inactivity settings";

        public const int REMATCH_HU_SNG_ORD = 5;
        public const string REMATCH_HU_SNG = "Rematch game settings";

        /// <summary>
        /// Period Filters has order 6, the same value as BONUS_ORD and the campaign orders.
        /// Categories with equal order values rely on something other than this number to sort.
        /// </summary>
        public const int PERIOD_FILTERS_CATEGORY_ORD = 6;
        public const string PERIOD_FILTERS_CATEGORY = "Period Filters";
    }
}
