/*
 * Builds one read-only row of the remote game sessions report from a TRemoteGameSession transport.
 * The constructor converts every transport field once into business-logic values such as money,
 * dates, player, status selector and GUIDs, and the properties only return those values. The
 * constructor does not take the currency code from the transport: it looks up the session's game
 * in the server's cached remote games configuration and maps that game's wallet to a currency.
 * Attributes on the properties give captions, masks, formats and feature keys, and
 * GetOrderProperties fixes the column order. GainLoss is the only value computed on each read.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Registrators;

using System.Windows;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    [ClassVersion(VersionHistory.VERSION_1_15)]
    class BLRemoteGameSession : BLReportBase
    {
        /// <summary>
        /// All fields are readonly and assigned only in the transport constructor, so a row is a
        /// fixed snapshot of what the server sent.
        /// </summary>
        private readonly Money houseRevenue;
        private readonly Money bet;
        private readonly Money bonusBet;
        private readonly Money win;
        private readonly string comment;
        private readonly Money buyIn;
        private readonly Money bonusBuyIn;
        private readonly DateTime finishDate;
        private readonly string gameName;
        private readonly Money payout;
        private readonly BLPlayer player;
        private readonly string remoteSystemName;
        private readonly DateTime startDate;
        private readonly TypesSelector status;
        private readonly Money compPoints;
        private readonly Money closingBalance;
        private readonly Money initialBalance;
        private readonly BLBaseGUID gameGuid;
        private readonly BLBaseGUID remoteSystemGuid;
        private readonly string currencyCode;
        private readonly string historyUrl;
        private readonly string details;
        private readonly Money gameBonusBuyIn;
        private readonly Money gameBonusBet;

        protected BLRemoteGameSession(TRemoteGameSession transport, IServer server)
            : base(transport, server)
        {
            // Every money amount goes through the same GetMoney call with false as its second
            // argument.
            buyIn = TLConverter.GetMoney(transport.buyIn, false);
            bonusBuyIn = TLConverter.GetMoney(transport.bonusBuyIn, false);
            gameBonusBuyIn = TLConverter.GetMoney( transport.gameBonusBuyIn, false );
            bet = TLConverter.GetMoney(transport.bet, false);
            win = TLConverter.GetMoney(transport.win, false);
            bonusBet = TLConverter.GetMoney(transport.bonusBet, false);
            gameBonusBet = TLConverter.GetMoney( transport.gameBonusBet, false );
            payout = TLConverter.GetMoney(transport.payout, false);
            houseRevenue = TLConverter.GetMoney(transport.houseRevenue, false);
            comment = transport.comment;
            finishDate = TLConverterBase.GetDateTime(transport.finishDate);
            gameName = transport.gameName;
            player = TLConverter.GetPlayer(transport.player, server);
            remoteSystemName = transport.remoteSystemName;
            startDate = TLConverterBase.GetDateTime(transport.startDate);
            // Status is resolved against the type list named by this key on the given server,
            // using the transport's raw status value.
            status = TLConverter.GetTypesSelector("DYID_REMOTE_GAME_SESSION_STATUS", server, transport.status);
            compPoints = TLConverter.GetMoney(transport.compPoints, false);
            closingBalance = TLConverter.GetMoney(transport.closingBalance, false);
            initialBalance = TLConverter.GetMoney(transport.initialBalance, false);
            gameGuid = TLConverterBase.GetBaseGUID(transport.gameGuid);
            remoteSystemGuid = TLConverterBase.GetBaseGUID(transport.remoteSystemGuid);
            // Must run after gameGuid is assigned above; the session's game has to be present in
            // this server's cached RemoteGamesDictionary for the currency lookup to succeed.
            var data = SessionDataCache.Instance[server];
            var game = data.GamesConfig.RemoteGamesDictionary[gameGuid];
            // Currency comes from the wallet configured on the game.
            currencyCode = data.GetWalletCurrencyCode(game.Wallet);
            historyUrl = transport.historyUrl;
            details = transport.details;
        }

        [CommonCategory]
        [DisplayText("Buy-in")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money BuyIn
        {
            get { return this.buyIn; }
        }

        [CommonCategory]
        [DisplayText("Comment")]
        [MemoString]
        public string Comment
        {
            get { return this.comment; }
        }

        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate
        {
            get { return this.finishDate; }
        }

        [CommonCategory]
        [DisplayText("Gain/Loss amount")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        public Money GainLoss
        {
            // Computed on each read through the virtual GetGainLoss rather than stored, so a
            // subclass can change the formula.
            get { return GetGainLoss(); }
        }

        [CommonCategory]
        [DisplayText("Game")]
        public string GameName
        {
            get { return this.gameName; }
        }

        [CommonCategory]
        [DisplayText("House revenue")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        public Money HouseRevenue
        {
            get { return this.houseRevenue; }
        }

        [CommonCategory]
        [DisplayText("Payout")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        [FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
        public Money Payout
        {
            get { return this.payout; }
        }

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin
        {
            // A new link object wrapping the same player is created on every read.
            get { return new PlayerExplorerLink(this.player); }
        }

        [CommonCategory]
        [DisplayText("Nickname")]
        public string PlayerNickname
        {
            get { return this.player.NickName; }
        }

        [CommonCategory]
        [DisplayText("Remote system")]
        public string RemoteSystemName
        {
            get { return this.remoteSystemName; }
        }

        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate
        {
            get { return this.startDate; }
        }

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status
        {
            get { return this.status; }
        }

        [CommonCategory]
        [DisplayText("Bet")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        public Money Bet
        {
            get { return this.bet; }
        }

        [CommonCategory]
        [DisplayText("Win")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        public Money Win
        {
            get { return this.win; }
        }

        [CommonCategory]
        [DisplayText("BM buy-in")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated, FeatureKeys.SEAMLESS_WALLET, FeatureKeys.BONUS_MONEY)]
        public Money BonusBuyIn
        {
            get { return this.bonusBuyIn; }
        }

        [CommonCategory]
        [DisplayText("BM bet")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        [Feature(FeatureKeys.BONUS_MONEY)]
        public Money BonusBet
        {
            get { return this.bonusBet; }
        }

        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money CompPoints
        {
            get { return this.compPoints; }
        }

        [CommonCategory]
        [DisplayText("Closing balance")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        public Money ClosingBalance
        {
            get { return this.closingBalance; }
        }

        [CommonCategory]
        [DisplayText("Initial balance")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        public Money InitialBalance
        {
            get { return this.initialBalance; }
        }

        [CommonCategory]
        [DisplayText("Session ID")]
        public string SessionId
        {
            // Derived from the Guid inherited from the base class, in short string form.
            get { return Guid.ToShortString(); }
        }

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string CurrencyCode
        {
            get { return this.currencyCode; }
        }

        [CommonCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [DisplayFormatString("#########")]
        public int PlayerShortId
        {
            // ShortId is nullable; a player without one shows 0.
            get { return this.player.ShortId.GetValueOrDefault(); }
        }

        [CommonCategory]
        [DisplayText("GB bet")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        [Feature(FeatureKeys.GAME_BONUS)]
        public Money GameBonusBet
        {
            get { return gameBonusBet; }
        }

        [CommonCategory]
        [DisplayText("GB buy-in")]
        [EditMaskString(EditMaskKeys.MN_6_2)]
        [FeaturesExpression(FeatureExpression.NotFirstAndSomeOrSeparated, FeatureKeys.SEAMLESS_WALLET, FeatureKeys.GAME_BONUS)]
        public Money GameBonusBuyIn
        {
            get { return gameBonusBuyIn; }
        }

        /// <summary>
        /// GameGuid, PlayerFullName and RemoteSystemGuid have no display attributes and are not in
        /// GetOrderProperties; BLRemoteGameSessionEditable reads them when copying a row.
        /// </summary>
        public BLBaseGUID GameGuid
        {
            get { return this.gameGuid; }
        }

        public string PlayerFullName
        {
            get { return this.player.FullName; }
        }

        public BLBaseGUID RemoteSystemGuid
        {
            get { return this.remoteSystemGuid; }
        }

        public string HistoryUrl
        {
            get { return this.historyUrl; }
        }

        [CommonCategory]
        [DisplayText("Details")]
        public string Details
        {
            get { return this.details; }
        }

        /// <summary>
        /// Only the main Bet and Win count here; bonus and game bonus bets are left out, e.g. Bet
        /// 100 and Win 30 give 70 whatever BonusBet is.
        /// </summary>
        protected virtual Money GetGainLoss()
        {
            return Bet - Win;
        }

        public override string GetCaption()
        {
            return "Remote Game Sessions";
        }

        /// <summary>
        /// Names the PlayerNickname property as the default explorer column.
        /// </summary>
        public override string DefaultExplorer
        {
            get { return nameof(PlayerNickname); }
        }

        public override string[] GetOrderProperties()
        {
            // Column order for the report; any display property not listed here, such as
            // HistoryUrl, is absent from this ordering.
            return new string[]
            {
                nameof(RemoteSystemName),
                nameof(GameName),
                nameof(CurrencyCode),
                nameof(SessionId),
                nameof(StartDate),
                nameof(FinishDate),
                nameof(PlayerShortId),
                nameof(PlayerLogin),
                nameof(PlayerNickname),
                nameof(InitialBalance),
                nameof(BuyIn),
                nameof(BonusBuyIn),
                nameof(GameBonusBuyIn),
                nameof( Bet ),
                nameof(BonusBet),
                nameof( GameBonusBet ),
                nameof(Win),
                nameof(GainLoss),
                nameof(Payout),
                nameof(ClosingBalance),
                nameof(HouseRevenue),
                nameof(Status),
                nameof(Comment),
                nameof(CompPoints),
                nameof(Details),
            };
        }

        /// <summary>
        /// Leaves every field at its default value; the transport constructor is the one that fills
        /// the row.
        /// </summary>
        protected BLRemoteGameSession()
        { }
    }
}
