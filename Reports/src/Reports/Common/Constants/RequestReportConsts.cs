namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants
{
	/// <summary>
	/// Request report consts.
	/// </summary>
	internal static class RequestReportConsts
	{
		/// <summary>
		/// Face
		/// </summary>
		internal const string FACE = "Face";

		/// <summary>
		/// Faces
		/// </summary>
		internal const string FACES = "Faces";

		/// <summary>
		/// Vip level.
		/// </summary>
		internal const string VIP_LEVEL = "Level";

		/// <summary>
		/// Phone.
		/// </summary>
		internal const string PHONE = "Phone";

		/// <summary>
		/// Country.
		/// </summary>
		internal const string COUNTRY = "Country";

		/// <summary>
		/// Player country.
		/// </summary>
		internal const string PLAYER_COUNTRY = "Player country";
        
        /// <summary>
        /// Email.
        /// </summary>
        internal const string EMAIL = "Email";

        /// <summary>
        /// City.
        /// </summary>
        internal const string CITY = "City";

        /// <summary>
        /// Zip code.
        /// </summary>
        internal const string ZIP_CODE = "ZIP code";

        /// <summary>
        /// Sex.
        /// </summary>
        internal const string SEX = "Sex";

        /// <summary>
        /// Last login.
        /// </summary>
        internal const string LAST_LOGIN = "Last login";

        /// <summary>
        /// Currencies.
        /// </summary>
        internal const string CURRENCIES = "Currencies";

        /// <summary>
        /// Trust.
        /// </summary>
        internal const string TRUST = "Trusted";

        /// <summary>
        /// Show balances on.
        /// </summary>
        internal const string SHOW_BALANCES_ON = "Show balances on";

        /// <summary>
        /// Current status.
        /// </summary>
        internal const string CURRENT_STATUS = "Current status";

        /// <summary>
        /// Registration date.
        /// </summary>
        internal const string REGISTRATION_DATE = "Registration date";

        /// <summary>
        /// Birthday month.
        /// </summary>
        internal const string BIRTH_MONTHS = "Birthday month";

        /// <summary>
        /// Currency
        /// </summary>
        internal const string CURRENCY = "Currency";

        /// <summary>
        /// Reporting period
        /// </summary>
        internal const string REPORTING_PERIOD = "Reporting period";

        /// <summary>
        /// Group by
        /// </summary>
        internal const string GROUP_BY = "Group By";

        /// <summary>
        /// Exclusion type
        /// </summary>
        internal const string EXCLUSION_TYPE = "Exclusion type";

        /// <summary>
        /// Exclusion started
        /// </summary>
        internal const string EXCLUSION_STARTED = "Exclusion started";

        /// <summary>
        /// Allowed
        /// </summary>
        internal const string ALLOWED = "Allowed";

        /// <summary>
        /// Denied
        /// </summary>
        internal const string DENIED = "Denied";

        /// <summary>
        /// Recieve news
        /// </summary>
        internal const string RECEIVE_NEWS = "Receive news";

		/// <summary>
		/// Agent login.
		/// </summary>
		internal const string AGENT_LOGIN = "Agent login";

		/// <summary>
		/// Include sub agent's players.
		/// </summary>
		internal const string INCLUDE_SUB_AGENTS_PLAYERS = "Include sub agent's players";

        /// <summary>
        /// Date period
        /// </summary>
        internal const string DATE_PERIOD = "Date period";

        /// <summary>
        /// Client
        /// </summary>
        internal const string CLIENT = "Client";

		/// <summary>
		/// Game
		/// </summary>
		internal const string GAME = "Game";

		/// <summary>
		/// Reporting month
		/// </summary>
		internal const string REPORTING_MONTH = "Reporting month";

		/// <summary>
		/// Game currency
		/// </summary>
		internal const string GAME_CURRENCY = "Game currency";

        /// <summary>
        /// Game session type
        /// </summary>
        internal const string GAME_SESSION_TYPE = "Game session type";

        /// <summary>
        /// Remote system
        /// </summary>
        internal const string REMOTE_SYSTEM = "Remote system";

		/// <summary>
		/// Reporting date
		/// </summary>
		internal const string REPORTING_DATE = "Reporting date";

		/// <summary>
		/// Setting ID
		/// </summary>
		internal const string SETTING_ID = "Setting ID";

		/// <summary>
		/// Setting name
		/// </summary>
		internal const string SETTING_NAME = "Setting name";

		/// <summary>
		/// Tournament type
		/// </summary>
		internal const string TOURNAMENT_TYPE = "Tournament type";

		/// <summary>
		/// Operation type filter
		/// </summary>
		internal const string OPERATION_TYPE_FILTER = "Operation type";

		/// <summary>
		/// Number of tournaments/sng
		/// </summary>
		internal const string NUMBER_OF_TOURNAMENTS_SNG = "Number of tournaments/sng";

		/// <summary>
		/// Number of rounds
		/// </summary>
		internal const string NUMBER_OF_ROUNDS = "Number of rounds";

		/// <summary>
		/// Number of hands
		/// </summary>
		internal const string NUMBER_OF_HANDS = "Number of hands";

		/// <summary>
		/// Number of visits
		/// </summary>
		internal const string NUMBER_OF_VISITS = "Number of visits";

		/// <summary>
		/// Exclude player without any activity.
		/// </summary>
		internal const string EXCLUDE_PLAYERS_WITHOUT_ANY_ACTIVITY = "Exclude players without any financial activity";

		/// <summary>
		/// Net external operations
		/// </summary>
		internal const string NET_EXTERNAL_OPERATIONS = "Net external operations";

		/// <summary>
		/// Total win
		/// </summary>
		internal const string TOTAL_WIN = "Total win";

		/// <summary>
		/// Total bet
		/// </summary>
		internal const string TOTAL_BET = "Total bet";

		/// <summary>
		/// Total revenue
		/// </summary>
		internal const string TOTAL_REVENUE = "Total revenue";

		/// <summary>
		/// CP earn amount
		/// </summary>
		internal const string CP_EARN_AMOUNT = "CP earn amount";

		/// <summary>
		/// Include players without revenue
		/// </summary>
		internal const string INCLUDE_PLAYERS_WITHOUT_REVENUE = "Include players without revenue";

		/// <summary>
		/// Player login
		/// </summary>
		internal const string PLAYER_LOGIN = "Player login";

        /// <summary>
        /// Player logins
        /// </summary>
        internal const string PLAYER_LOGINS = "Player logins";

        /// <summary>
        /// Player nickname
        /// </summary>
        internal const string PLAYER_NICKNAME = "Player nickname";

		/// <summary>
		/// Revenue type
		/// </summary>
		internal const string REVENUE_TYPE = "Revenue type";

		/// <summary>
		/// Report by months
		/// </summary>
		internal const string REPORT_BY_MONTHS = "Report by months";

		/// <summary>
		/// Report by period
		/// </summary>
		internal const string REPORT_BY_PERIOD = "Report by period";

		/// <summary>
		/// Payment means number
		/// </summary>
		internal const string PAYMENT_MEANS_NUMBER = "Payment means number";

		/// <summary>
		/// External ID
		/// </summary>
		internal const string EXTERNAL_ID = "External ID";

		/// <summary>
		/// Initiator login mask
		/// </summary>
		internal const string INITIATOR_LOGIN_MASK = "Initiator login mask";

		/// <summary>
		/// User login mask
		/// </summary>
		internal const string USER_LOGIN_MASK = "User login mask";

		/// <summary>
		/// User type
		/// </summary>
		internal const string USER_TYPE = "User type";

		/// <summary>
		/// Operation
		/// </summary>
		internal const string OPERATION = "Operation";

		/// <summary>
		/// Operations
		/// </summary>
		internal const string OPERATIONS = "Operations";

		/// <summary>
		/// Statuses
		/// </summary>
		internal const string STATUSES = "Statuses";

		/// <summary>
		/// Payment systems
		/// </summary>
		internal const string PAYMENT_SYSTEMS = "Payment systems";

		/// <summary>
		/// Internal Id
		/// </summary>
		internal const string INTERNAL_ID = "Internal ID";

		/// <summary>
		/// Short Id
		/// </summary>
		internal const string SHORT_ID = "Short ID";

		/// <summary>
		/// Limit amount
		/// </summary>
		internal const string LIMIT_AMOUNT = "Limit amount";

		/// <summary>
		/// Limit type
		/// </summary>
		internal const string LIMIT_TYPE = "Limit type";

		/// <summary>
		/// Show all
		/// </summary>
		internal const string SHOW_ALL = "Show all";

		/// <summary>
		/// Lottery
		/// </summary>
		internal const string LOTTERY = "Lottery";

		/// <summary>
		/// Tickets issued date
		/// </summary>
		internal const string TICKETS_ISSUED_DATE = "Tickets issued date";

		/// <summary>
		/// Ticket numbers
		/// </summary>
		internal const string TICKET_NUMBERS = "Ticket numbers";

		/// <summary>
		/// Visible columns
		/// </summary>
		internal const string VISIBLE_COLUMNS = "Visible columns";

		/// <summary>
		/// State
		/// </summary>
		internal const string STATE = "State";
		
		/// <summary>
		/// Tournament
		/// </summary>
		internal const string TOURNAMENT = "Tournament";
		
		/// <summary>
		/// Tournament setting
		/// </summary>
		internal const string TOURNAMENT_SETTING = "Tournament setting";
		
		/// <summary>
		/// Tournament series
		/// </summary>
		internal const string TOURNAMENT_SERIES = "Tournament series";

        /// <summary>
        /// Initiator logins
        /// </summary>
        internal const string INITIATOR_LOGINS = "Initiator logins";

        /// <summary>
        /// Include operations made by System
        /// </summary>
        internal const string INCLUDE_OPERATIONS_MADE_BY_SYSTEM = "Include operations made by System";

        /// <summary>
        /// Include operations made by Remote systems
        /// </summary>
        internal const string INCLUDE_OPERATIONS_MADE_BY_REMOTE_SYSTEMS = "Include operations made by Remote systems";

        /// <summary>
        /// Wallets
        /// </summary>
        internal const string WALLETS = "Wallets";

		/// <summary>
		/// Client type
		/// </summary>
		internal const string CLIENT_TYPE = "Client type";

		/// <summary>
		/// Show external financial operations
		/// </summary>
		internal const string SHOW_EXTERNAL_FINANCIAL_OPERATIONS = "Show external financial operations";

        /// <summary>
        /// Show club games
        /// </summary>
        internal const string SHOW_CLUB_GAMES = "Show club games";

        /// <summary>
        /// Show tournaments, sit'n'goes, windfalls
        /// </summary>
        internal const string SHOW_TOURNAMENTS_SIT_N_GO_WINDFALLS = "Show tournaments, sit'n'goes, windfalls";

        /// <summary>
        /// Show casino games
        /// </summary>
        internal const string SHOW_CASINO_GAMES = "Show casino games";

        /// <summary>
        /// Show remote games of ...
        /// </summary>
        internal const string SHOW_REMOTE_GAMES_OF_SYSTEMS = "Show remote games of systems";

        /// <summary>
        /// Show remote games of all systems
        /// </summary>
        internal const string SHOW_REMOTE_GAMES_OF_ALL_SYSTEMS = "Show remote games of all systems";

        /// <summary>
        /// Deposits made in selected currency only
        /// </summary>
        internal const string DEPOSITS_MADE_IN_SELECTED_CURRENCY_ONLY = "deposits made in selected currency only";

        /// <summary>
        /// Withdrawals made in selected currency only
        /// </summary>
        internal const string WITHDRAWALS_MADE_IN_SELECTED_CURRENCY_ONLY = "withdrawals made in selected currency only";

        /// <summary>
        /// All withdrawals converted to selected currency
        /// </summary>
        internal const string ALL_WITHDRAWALS_CONVERTED_TO_SELECTED_CURRENCY = "all withdrawals converted to selected currency";

        /// <summary>
        /// All deposits converted to selected currency
        /// </summary>
        internal const string ALL_DEPOSITS_CONVERTED_TO_SELECTED_CURRENCY = "all deposits converted to selected currency";

        /// <summary>
        /// All deposits
        /// </summary>
        internal const string ALL_DEPOSITS = "all deposits";

        /// <summary>
        /// All withdrawals
        /// </summary>
        internal const string ALL_WITHDRAWALS = "all withdrawals";

        /// <summary>
        /// Number template Top {0} players
        /// </summary>
        internal const string SHOW_TOP_PLAYERS = "Show top {0} players";

        /// <summary>
        /// Include label
        /// </summary>
        internal const string INCLUDE = "Include";
    }
}
