/*
 * Builds one player's row of a hand in the poker statistics reports from a hand history transport,
 * filling the table, hand and player properties inherited from the base. The game's caption,
 * wallet and currency come from the session's games configuration by game name. The gamer, the
 * player's position and the stakes are resolved through the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics
{
    /// <summary>
    /// One hand of a player in the statistics reports: the table and hand columns of a hand
    /// history row, and the player's own stack, cards, bet and result in it.
    /// </summary>
    internal abstract class BasePokerStatisticsHandHistoryReport : BaseHistoryHandReport
    {
        /// <summary>
        /// Leaves every property at its default, so HasCaptcha is false.
        /// </summary>
        protected BasePokerStatisticsHandHistoryReport()
        {
        }

        /// <summary>
        /// Throws KeyNotFoundException when the game name is not in the loaded games configuration.
        /// </summary>
        protected BasePokerStatisticsHandHistoryReport(TPlayerPokerHandHistory transport, IServer server)
            : base(transport, server)
        {
            // The game found here also supplies the meta type for the table attributes and the
            // stakes below, so it must be resolved first.
            BLBaseGame game = SessionData.GamesConfig.GamesDictionary[transport.gameName];
            GameCaption = game.Caption;
            WalletId = game.Wallet;
            // The currency follows the game's wallet, not anything in the transport.
            Currency = SessionData.GetWalletType(WalletId).ShortName;

            BLGamer gamer = transport.gamer.GetGamer(server);
            PlayerLoginLink = new GamerExplorerLink(gamer);
            PlayerNickname = gamer.GetNickName();

            StartDate = transport.startDate.GetDateTime();
            FinishDate = transport.finishDate.GetDateTime();
            TableName = transport.tableName;
            TableId = transport.tableId.GetBaseGUID();
            Seats = transport.seats;
            Attributes = new PokerTableAttributes(
                new PokerTableAttributeEnumConverter(Constants.PokerTableAttributes).CreateEnumList(transport.tableAttributes), game.GameMetaType);
            // Passing no boot means the row is never Teen Patti; a zero high stake with a nonzero
            // ante makes it Turkish poker.
            Stakes = new PokerStakesAnte(transport.lowStake, transport.highStake, transport.ante, game, server, null);

            HandNumber = transport.handNumber;
            Players = transport.players;
            Pot = transport.pot.GetMoney();
            BoardCards = transport.boardCards;

            // The position's id is looked up in the player position dictionary.
            PlayerPosition = "DYID_PLAYER_POSITION".GetTypesSelector(server, transport.playerPosition);
            InitialStack = transport.initialStack.GetMoney();
            Net = transport.net.GetMoney();
            PocketCards = transport.pocketCards;
            // Without combinations, CombinationCards stays null, so the cell is blank rather than
            // holding an empty list.
            if (transport.combinations != null)
            {
                CombinationCards = new CardsCombinationsList(transport.combinations);
            }

            Bet = transport.bet.GetMoney();
            Win = transport.win.GetMoney();
            AllInCashout = transport.allInCashout.GetMoney();
            // Only whether a captcha was sent is kept, not its content.
            HasCaptcha = transport.captcha != null;
        }

        /// <summary>
        /// True when the player was asked a captcha in this hand.
        /// </summary>
        public bool HasCaptcha { get; }
    }
}
