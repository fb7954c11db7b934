/*
 * Defines two hand-statistics report filters, a report row type, and an action that opens a row's
 * detailed history. Both filters turn their settings into a TPokerGameStatisticsHandFilter in
 * GetTransport and pass it through the inherited InitFilter, and InitFilter's result is what gets
 * returned. One filter takes a list of player ids. The other takes a single player id plus login,
 * nickname and face criteria. Each PokerGameStatisticsHandHistoryReport row keeps the game session
 * id from its transport, and ViewPokerGamesStatisticsHandHistoryAction passes that id to
 * DetailedHandHistoryService to open the hand history.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    [Serializable]
    [PagingAttribute]
    [ClassVersionAttribute("1.3")]
    internal class PlayerPokerGameStatisticsHandReportFilter : BasePokerGameStatisticsHandReportFilter, IGUIDListFilter
    {
        /// <summary>
        /// Player ids are supplied by calling code through Ids rather than by a filter-editor
        /// property; the field is marked NonSerialized, so field serialization skips it.
        /// </summary>
        [NonSerialized] private BLGUIDList playerIds;
        #region Constructors

        protected PlayerPokerGameStatisticsHandReportFilter(IServer server) :base(server)
        { }

        protected PlayerPokerGameStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx) :
            base( si, ctx )
        {
        }

        #endregion

        /// <summary>
        /// Implements IGUIDListFilter, so callers that only know that interface can set the player
        /// list.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return playerIds;}
            set  { playerIds = value;}
        }


        public override object GetTransport()
		{
            // Only the player list is set here. Every other criterion comes from the inherited
            // InitFilter, and its return value, not filter itself, is what this method returns.
            TPokerGameStatisticsHandFilter filter = new TPokerGameStatisticsHandFilter()
            {
                players = TLConverter.PrepareGUIDArray(Ids),
            };

            return InitFilter(filter);
		}

        public override string[] GetOrderProperties()
		{
            // Property names in the order listed. Unlike PokerGameStatisticsHandReportFilter,
            // there are no Face, PlayerLogin or PlayerNickname entries.
            return new string[] { "Date", "Games", "HighStake", "Wallets", "Seats", "PlayerPosition", "TableName",
				     "Net", "Attributes", "HandAttributes", "Tags"};           
        }
    }
}

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    [ClassVersionAttribute("1.4")]
    internal class PokerGameStatisticsHandHistoryReport : Poker.Common.GameStatistics.BasePokerStatisticsHandHistoryReport, HandsHistory.IPlayerPokerHand
    {
        /// <summary>
        /// Read-only and set once in the constructor from transport.gameSessionId;
        /// ViewPokerGamesStatisticsHandHistoryAction passes it on to open the detailed history.
        /// </summary>
        public BLBaseGUID GameSessionId { get;  }

        protected PokerGameStatisticsHandHistoryReport(TPlayerPokerHandHistory transport, IServer server) :
            base(transport, server)
        {
            // Only the hero's rake, jackpot fee, comp points and session id are assigned here; the
            // remaining BaseHistoryHandReport properties are not set in this constructor.
            PlayerRake = transport.rake.GetMoney();
            JackpotFee = transport.jackpotFee.GetMoney();
            CompPoints = transport.compPoints.GetMoney();
            GameSessionId = transport.gameSessionId.GetBaseGUID();
            transport.tableSettingsId.GetBaseGUID();
        }

        public override string[] GetOrderProperties()
		{
            // Row property names in the order listed, matching BaseHistoryHandReport's public
            // properties; TableId and WalletId are left out.
            return new string[] { "StartDate", "FinishDate", "PlayerLoginLink", "PlayerNickname", "GameCaption", "Stakes",
					"TableName", "Currency", "Seats", "Attributes", "HandNumber", "Players", "Pot", "BoardCards",
					"PlayerPosition", "InitialStack", "Net", "PocketCards", "CombinationCards", "Bet", "Win", "AllInCashout", "PlayerRake", "JackpotFee", "CompPoints"};           
        }
    }
}

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    [Serializable]
    [PagingAttribute]
    [ClassVersionAttribute("1.5")]
    internal class PokerGameStatisticsHandReportFilter : BasePokerGameStatisticsHandReportFilter
    {
        /// <summary>
        /// Single player id supplied through SetPlayerId. It has no getter and only reaches the
        /// server through GetTransport.
        /// </summary>
        [NonSerialized] private BLBaseGUID playerId;
        /// <summary>
        /// Login and nickname criteria are upload-filter data, tagged with the HistoryGamerLogin
        /// and HistoryGamerNickname query filter keys.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)] UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)] UploadFilterData<string> playerNickname;

        Reports.Common.Filters.FaceFilter face;

        #region Constructors

        protected PokerGameStatisticsHandReportFilter(IServer server) :base(server)
        { }

        protected PokerGameStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx) :
            base( si, ctx )
        {
        }

        #endregion

        [FilterCategoryAttribute]
        [DisplayTextAttribute("Player")]
        [UploadFilterDataText("logins")]
        [EditMaskString(EditMaskKeys.Trimmed | EditMaskKeys.SpaceAccepted | EditMaskKeys.Comma | EditMaskKeys.UploadLogins)]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategoryAttribute]
        [DisplayTextAttribute("Nickname")]
        [UploadFilterDataText("nicknames")]
        [EditMaskString(EditMaskKeys.Trimmed | EditMaskKeys.SpaceAccepted | EditMaskKeys.Comma | EditMaskKeys.UploadLogins)]
        public UploadFilterData<string> PlayerNickname
        {
            get { return playerNickname; }
            set { playerNickname = value; }
        }

        [FilterCategoryAttribute]
        [DisplayTextAttribute("Face")]
        public Reports.Common.Filters.FaceFilter Face
        {
            get { return face; }
            set { face = value; }
        }

        public void SetPlayerId(BLBaseGUID playerId)
        {
            this.playerId = playerId;
        }

        public override object GetTransport()
		{
            // Faces and the single player id go straight into the transport. Login and nickname go
            // through SetUploadFilterData, which receives the transport's filter-guid field and
            // its value field by ref to write into.
            TPokerGameStatisticsHandFilter filter = new TPokerGameStatisticsHandFilter()
            {
                faces = TLConverter.PrepareNetworkNamesArray( Face),
                players = TLConverter.PrepareGUIDArray(playerId),
            };

            SetUploadFilterData(playerNickname, ref filter.nicknameFilterGuid, ref filter.nickname);
            SetUploadFilterData(playerLogin, ref filter.playerLoginFilterGuid, ref filter.playerLogin);

            // InitFilter runs only after the upload fields are written, and its result is what is
            // returned.
            return InitFilter(filter);
		}

        public override string[] GetOrderProperties()
		{
            return new string[] { "Date", "Face", "PlayerLogin", "PlayerNickname", "Games", "HighStake", "Wallets", "Seats", "PlayerPosition", "TableName",
				     "Net", "Attributes", "HandAttributes", "Tags"};           
        }
    }   
}

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    internal class ViewPokerGamesStatisticsHandHistoryAction : Games.ClubGames.Poker.History.HandsHistory.BaseViewDetailedHandHistoryAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // A direct cast: if the selected object is not a PokerGameStatisticsHandHistoryReport,
            // this throws InvalidCastException.
            PokerGameStatisticsHandHistoryReport report = (PokerGameStatisticsHandHistoryReport)selectedObject;

            // Only the row's game session id and server are passed on; no other row value reaches
            // the detailed view.
            Reports.Games.ClubGames.Poker.History.HandsHistory.DetailedHandHistoryService.ViewPlayerHandHistory(report.GameSessionId, report.Server);
        }
    }
}
