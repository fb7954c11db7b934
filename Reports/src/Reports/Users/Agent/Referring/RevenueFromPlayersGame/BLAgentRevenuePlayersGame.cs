/*
 * Builds one row of the referred-player revenue report from a transport item and a server. The
 * constructor copies the agent login, wraps the player, converts each money field and resolves the
 * link status into a ReferredStatusDetails. Category attributes sort the properties into six
 * ordered groups: the unnamed first group, then turnover, tables, tournaments, casino games and
 * remote games. GetOrderProperties gives the column order. Player must be set before PlayerStatus
 * is built and before PlayerLogin or NickName are read, because all three depend on it.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame
{
    [ClassVersion("1.3")]
    internal class BLAgentRevenuePlayersGame : BLReportBase
    {
        protected BLAgentRevenuePlayersGame()
        {
        }

        /// <summary>
        /// The base constructor runs before this body. This matters because the helpers below read
        /// the inherited Constants and ServerDictionaries.
        /// </summary>
        protected BLAgentRevenuePlayersGame(TGameRevenueFromPlayersItem transport, IServer server) : base(transport, server)
        {
            AgentLogin = TLConverter.PrepareString(transport.agentLogin);

            // Player is assigned first because the next line passes it to
            // GetPlayerStatusIconString.
            Player = new BLPlayer(transport.player, server);

            PlayerStatus = GetPlayerStatusIconString(Player, Player.Trusted);

            TotalEarnedCP = TLConverter.GetMoney(transport.totalEarnedCp);
            TotalProceeds = TLConverter.GetMoney(transport.totalProceeds);
            TotalRevenue = TLConverter.GetMoney(transport.totalRevenue);
            TotalPlayerGainLoss = TLConverter.GetMoney(transport.totalPlayerGainLoss);

            TablesRake = TLConverter.GetMoney(transport.tablesRake);
            TableBets = TLConverter.GetMoney(transport.tablesBets);
            TablesWins = TLConverter.GetMoney(transport.tablesWins);

            CasinoGamesBets = TLConverter.GetMoney(transport.casinoGamesBets);
            CasinoGamesWins = TLConverter.GetMoney(transport.casinoGamesWins);
            CasinoGamesHouseRevenue = TLConverter.GetMoney(transport.casinoGamesHouseRevenue);

            TournamentsBuyIn = TLConverter.GetMoney(transport.tournamentsBuyIn);
            TournamentsPayout = TLConverter.GetMoney(transport.tournamentsPayout);
            TournamentsFee = TLConverter.GetMoney(transport.tournamentsFee);

            RemoteGamesBuyIn = TLConverter.GetMoney(transport.remoteGamesBuyIn);
            RemoteGamesPayout = TLConverter.GetMoney(transport.remoteGamesPayout);
            RemoteGamesHouseRevenue = TLConverter.GetMoney(transport.remoteGamesHouseRevenue);

            ReferredStatus = GetReferredStatusDetails(transport);
        }

        /// <summary>
        /// Looks up the display text for the status id in the referred-status server dictionary.
        /// Move details are attached only when the id equals the moved constant and the transport
        /// carries movement info. Otherwise a plain status comes back with IsMoved false. Example:
        /// the moved id with null movementInfo yields just the status text, which the descriptor
        /// still colours gray because the colour goes by id.
        /// </summary>
        private ReferredStatusDetails GetReferredStatusDetails(TGameRevenueFromPlayersItem tGameRevenueFromPlayersItem)
        {
            var referredStatusId = TLConverterBase.GetBaseGUID(tGameRevenueFromPlayersItem.linkStatus);

            var movementInfo = tGameRevenueFromPlayersItem.movementInfo;

            var referredStatus = ServerDictionaries.GetDictionary("DYID_REFERRED_STATUS")[referredStatusId];

            if (referredStatusId.Equals(Constants.ReferredStatusType.Moved) && movementInfo != null)
            {
                return new ReferredStatusDetails(referredStatusId, referredStatus, movementInfo.referrerLogin, TLConverterBase.GetDateTime(movementInfo.date));
            }

            return new ReferredStatusDetails(referredStatusId, referredStatus);
        }

        private PlayerStatusInfo GetPlayerStatusIconString(BLPlayer player, bool trusted)
        {
            return new PlayerStatusInfo(player.Status, player.ReactivateDate, trusted, Constants, ServerDictionaries);
        }

        /// <summary>
        /// Each attribute's second base argument is its group order, 1 to 6; the first group's
        /// caption is an empty string.
        /// </summary>
        private class EmptyCategoryAttribute : OrderedCategoryAttribute
        {
            public EmptyCategoryAttribute()
                : base(string.Empty, 1)
            {
            }
        }

        private class TotalTurnoverCategoryAttribute : OrderedCategoryAttribute
        {
            public TotalTurnoverCategoryAttribute()
                : base("Total turnover", 2)
            {
            }
        }

        private class TablesCategoryAttribute : OrderedCategoryAttribute
        {
            public TablesCategoryAttribute()
                : base("Tables", 3)
            {
            }
        }

        private class TournamentsCategoryAttribute : OrderedCategoryAttribute
        {
            public TournamentsCategoryAttribute()
                : base("Tournaments", 4)
            {
            }
        }

        private class CasinoGamesCategoryAttribute : OrderedCategoryAttribute
        {
            public CasinoGamesCategoryAttribute()
                : base("Casino games", 5)
            {
            }
        }

        private class RemoteGamesCategoryAttribute : OrderedCategoryAttribute
        {
            public RemoteGamesCategoryAttribute()
                : base("Remote games", 6)
            {
            }
        }

        #region Properties

        /// <summary>
        /// new hides the base ServerName and returns the base value, so this class can attach its
        /// own category and display text.
        /// </summary>
        [EmptyCategory]
        [DisplayText("Server")]
        public new string ServerName => base.ServerName;

        [EmptyCategory]
        [DisplayText("Agent")]
        public string AgentLogin { get; }

        [EmptyCategory]
        [DisplayText("Link activity")]
        public ReferredStatusDetails ReferredStatus { get; }

        /// <summary>
        /// Each read creates a new PlayerExplorerLink around the private Player.
        /// </summary>
        [EmptyCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(Player);

        [EmptyCategory]
        [DisplayText("Nickname")]
        public string NickName => Player.NickName;

        [EmptyCategory]
        [DisplayText("Status")]
        public PlayerStatusInfo PlayerStatus { get; }

        [TotalTurnoverCategory]
        [DisplayText("Procceds")]
        public Money TotalProceeds { get; }

        [TotalTurnoverCategory]
        [DisplayText("Revenue")]
        public Money TotalRevenue { get; }

        [TotalTurnoverCategory]
        [DisplayText("Earned CP")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money TotalEarnedCP { get; }

        [TotalTurnoverCategory]
        [DisplayText("Player gain/loss")]
        public Money TotalPlayerGainLoss { get; }

        /// <summary>
        /// Each money column carries the feature key of its game area. The three tables columns
        /// also take their category caption from AgentRevenuePlayersGameReportPropertiesDescriptor
        /// rather than only from TablesCategory.
        /// </summary>
        [TablesCategory]
        [DisplayText("Bets")]
        [Feature(FeatureKeys.RING_GAMES_BASE)]
        public Money TableBets { get; }

        [TablesCategory]
        [DisplayText("Wins")]
        [Feature(FeatureKeys.RING_GAMES_BASE)]
        public Money TablesWins { get; }

        [TablesCategory]
        [DisplayText("Rake")]
        [Feature(FeatureKeys.RING_GAMES_BASE)]
        public Money TablesRake { get; }

        [TournamentsCategory]
        [DisplayText("Buy-in")]
        [Feature(FeatureKeys.TOURNAMENTS)]
        public Money TournamentsBuyIn { get; }

        [TournamentsCategory]
        [DisplayText("Payout")]
        [Feature(FeatureKeys.TOURNAMENTS)]
        public Money TournamentsPayout { get; }

        [TournamentsCategory]
        [DisplayText("Fee")]
        [Feature(FeatureKeys.TOURNAMENTS)]
        public Money TournamentsFee { get; }

        [CasinoGamesCategory]
        [DisplayText("Bets")]
        [Feature(FeatureKeys.CASINO_GAMES)]
        public Money CasinoGamesBets { get; }

        [CasinoGamesCategory]
        [DisplayText("Wins")]
        [Feature(FeatureKeys.CASINO_GAMES)]
        public Money CasinoGamesWins { get; }

        [CasinoGamesCategory]
        [DisplayText("House revenue")]
        [Feature(FeatureKeys.CASINO_GAMES)]
        public Money CasinoGamesHouseRevenue { get; }

        [RemoteGamesCategory]
        [DisplayText("Buy-in")]
        [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
        public Money RemoteGamesBuyIn { get; }

        [RemoteGamesCategory]
        [DisplayText("Payout")]
        [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
        public Money RemoteGamesPayout { get; }

        [RemoteGamesCategory]
        [DisplayText("House revenue")]
        [Feature(FeatureKeys.REMOTE_GAMES_BASE)]
        public Money RemoteGamesHouseRevenue { get; }

        #endregion

        /// <summary>
        /// Private; the player reaches the columns only through PlayerLogin, NickName and
        /// PlayerStatus.
        /// </summary>
        private BLPlayer Player { get; }

        public override string GetCaption()
        {
            return "Referred Player";
        }

        /// <summary>
        /// Lists 21 property names in display order, with ServerName not among them; nameof keeps
        /// the entries tied to the property names at compile time.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(AgentLogin),
                nameof(ReferredStatus),
                nameof(PlayerLogin),
                nameof(NickName),
                nameof(PlayerStatus),
                nameof(TotalProceeds),
                nameof(TotalRevenue),
                nameof(TotalEarnedCP),
                nameof(TotalPlayerGainLoss),
                nameof(TableBets),
                nameof(TablesWins),
                nameof(TablesRake),
                nameof(TournamentsBuyIn),
                nameof(TournamentsPayout),
                nameof(TournamentsFee),
                nameof(CasinoGamesBets),
                nameof(CasinoGamesWins),
                nameof(CasinoGamesHouseRevenue),
                nameof(RemoteGamesBuyIn),
                nameof(RemoteGamesPayout),
                nameof(RemoteGamesHouseRevenue)
            };
        }
    }
}
