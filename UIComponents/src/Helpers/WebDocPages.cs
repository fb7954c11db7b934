/*
 * Declares the documentation pages as shared WebDocPage instances, each built once by the static
 * initializer from its page key. Each field name is DOCS_URL_ followed by the exact key passed to
 * the constructor.
 */
namespace Com.Torsatra.ServiceManager.Helpers
{
    /// <summary>
    /// The documentation pages the client links to, named by their page keys.
    /// </summary>
    public static class WebDocPages
    {
        /// <summary>
        /// Being static readonly, each field holds one instance for the life of the process, and
        /// every caller shares it.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_ALL_IN_OR_FOLD = new WebDocPage("ALL_IN_OR_FOLD");
        public static readonly WebDocPage DOCS_URL_CASHIER_WALLET_SETTINGS_START = new WebDocPage("CASHIER_WALLET_SETTINGS_START");
        public static readonly WebDocPage DOCS_URL_CHINESE_POKER_ANONYMOUS = new WebDocPage("CHINESE_POKER_ANONYMOUS");
        public static readonly WebDocPage DOCS_URL_CREATE_WINDFALL_ADDITIONAL_OPTIONS = new WebDocPage("CREATE_WINDFALL_ADDITIONAL_OPTIONS");
        public static readonly WebDocPage DOCS_URL_FILTER_FROM_FILE = new WebDocPage("FILTER_FROM_FILE");
        /// <summary>
        /// This key and the five after it start with OTHER_SETTINGS_POKER_GAMES, each adding its
        /// own suffix.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES = new WebDocPage("OTHER_SETTINGS_POKER_GAMES");
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_BUYIN_OBLIGATION = new WebDocPage("OTHER_SETTINGS_POKER_GAMES_BUYIN_OBLIGATION");
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_ANIMATION_TIME = new WebDocPage("OTHER_SETTINGS_POKER_GAMES_CARD_ANIMATION_TIME");
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_CARD_DEALING_DELAYS = new WebDocPage("OTHER_SETTINGS_POKER_GAMES_CARD_DEALING_DELAYS");
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_INACTIVITY_SETTINGS = new WebDocPage("OTHER_SETTINGS_POKER_GAMES_INACTIVITY_SETTINGS");
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_REMATCH = new WebDocPage("OTHER_SETTINGS_POKER_GAMES_REMATCH");
        public static readonly WebDocPage DOCS_URL_OTHER_SETTINGS_POKER_GAMES_TIMEOUTS = new WebDocPage("OTHER_SETTINGS_POKER_GAMES_TIMEOUTS");
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_ALL_IN_CASHOUT = new WebDocPage("POKER_TABLE_ALL_IN_CASHOUT");
        public static readonly WebDocPage DOCS_URL_POKER_TABLE_ANONYMOUS = new WebDocPage("POKER_TABLE_ANONYMOUS");
        /// <summary>
        /// The REQREPORTS_ keys are grouped here; a new page needs a new field whose name repeats
        /// its key after DOCS_URL_.
        /// </summary>
        public static readonly WebDocPage DOCS_URL_REQREPORTS_EXPORT_OPERATIONS = new WebDocPage("REQREPORTS_EXPORT_OPERATIONS");
        public static readonly WebDocPage DOCS_URL_REQREPORTS_FACE_BALANCE_TURNOVER = new WebDocPage("REQREPORTS_FACE_BALANCE_TURNOVER");
        public static readonly WebDocPage DOCS_URL_REQREPORTS_REVENUE_PER_PLAYER_BY_DAYS = new WebDocPage("REQREPORTS_REVENUE_PER_PLAYER_BY_DAYS");
        public static readonly WebDocPage DOCS_URL_REQREPORTS_TRANSACTIONS = new WebDocPage("REQREPORTS_TRANSACTIONS");
        public static readonly WebDocPage DOCS_URL_REQREPORTS_WINNERS_LOSERS_START = new WebDocPage("REQREPORTS_WINNERS_LOSERS_START");
        public static readonly WebDocPage DOCS_URL_TOURNAMENT_JACKPOT = new WebDocPage("TOURNAMENT_JACKPOT");
        public static readonly WebDocPage DOCS_URL_TOURNEY_BOOST_START = new WebDocPage("TOURNEY_BOOST_START");
        public static readonly WebDocPage DOCS_URL_TOURNEY_KICK_OUT_INACTIVE_PLAYERS = new WebDocPage("TOURNEY_KICK_OUT_INACTIVE_PLAYERS");
    }
}
