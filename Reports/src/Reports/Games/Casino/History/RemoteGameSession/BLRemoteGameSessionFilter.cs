/*
 * Collects the criteria for the remote game session report and turns them into the
 * TRemoteGameSessionFilter sent to the server. Each criterion is kept in a private field and
 * exposed through a property that carries display attributes. GetTransport reads those fields,
 * narrows the chosen games by the chosen wallets, and fills the three upload-list parts of the
 * transport. Player GUIDs and the session ID are not serialized, so they are present only when set
 * through Ids, SessionId or SetSessionId after the filter is created or restored.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession
{
    [Serializable]
    [ClassVersion("1.9")]
    [Paging]
    internal class BLRemoteGameSessionFilter : BLReportBaseFilter, IGUIDListFilter
    {
        private BLDateTimeRange startDate;
        [GeneralCurrencySelector(false)]
        private WalletGroupedMultiSelector wallets;
        private RemoteGamesFilter games;
        /// <summary>
        /// Left out of serialization, so a restored filter has no player list until Ids is assigned
        /// again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerGuids;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;
        [QueryFilterSelector(QueryFilterTypeKey.Nickname)]
        private UploadFilterData<string> playerNickname;
        [DictionarySelector("DYID_REMOTE_GAME_SESSION_STATUS", true)]
        private ListSelector statuses;
        /// <summary>
        /// Also left out of serialization; it is set either from the text given to SessionId or
        /// directly through SetSessionId.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID sessionId;
        [QueryFilterSelector(QueryFilterTypeKey.ShortId)]
        private UploadFilterData<int?> playerShortId;

        /// <summary>
        /// Only this constructor gives the start date its default range; the serialization and
        /// parameterless constructors leave startDate to be restored or assigned later.
        /// </summary>
        protected BLRemoteGameSessionFilter(IServer server) : base(server)
        {
            startDate = BLDateTimeRange.CreateDefaultRange();
        }

        protected BLRemoteGameSessionFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BLRemoteGameSessionFilter()
        {
        }

        public override object GetTransport()
        {
            // The game list is narrowed by the selected wallet IDs before conversion, so the games
            // sent depend on both the Games and the Wallets selectors.
            TRemoteGameSessionFilter result = new TRemoteGameSessionFilter
            {
                startDate = TLConverter.PrepareDateRange(startDate, false),
                gameGuids = TLConverter.PrepareGuidArray(games.GetGameIds(wallets.GetSelectedIds())),
                statuses = TLConverter.PrepareGUIDArray(statuses),
                playerGuids = TLConverter.PrepareGUIDArray(playerGuids),
                sessionIds = TLConverter.PrepareGUIDArray(sessionId)
            };

            // The three upload-list parts are created empty first, because SetUploadFilterData is
            // passed the object to fill and its result is not assigned.
            result.playerShortId = new TPlayerShortId();
            result.playerLogin = new TPlayerLogin();
            result.playerNickname = new TPlayerNickName();

            SetUploadFilterData(PlayerShortId, result.playerShortId);
            SetUploadFilterData(PlayerLogin, result.playerLogin);
            SetUploadFilterData(PlayerNickname, result.playerNickname);

            InitFilter(result);

            return result;
        }

        [FilterCategory]
        [FromValueRequired]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [FilterCategory]
        [EditMaskString(EditMaskKeys.ASCII_Symbols)]
        [UploadFilterDataText("logins")]
        [DisplayText("Player")]
        public UploadFilterData<string> PlayerLogin
        {
            get { return playerLogin; }
            set { playerLogin = value; }
        }

        [FilterCategory]
        [EditMaskString(EditMaskKeys.ASCII_Symbols)]
        [UploadFilterDataText("nicknames")]
        [DisplayText("Nickname")]
        public UploadFilterData<string> PlayerNickname
        {
            get { return playerNickname; }
            set { playerNickname = value; }
        }

        [FilterCategory]
        [EditMaskString(EditMaskKeys.ASCII_Symbols | EditMaskKeys.Digits | EditMaskKeys.Minus)]
        [DisplayText("Session ID")]
        public string SessionId
        {
            // Shows the stored GUID as short text; assigning null clears the session criterion,
            // and any other string is parsed into a new BLBaseGUID.
            get { return BLHelper.GuidToShortString(sessionId); }
            set { sessionId = value != null ? new BLBaseGUID(value) : null; }
        }

        [DisplayText("Session status")]
        [FilterCategory]
        public ListSelector Statuses
        {
            get { return statuses; }
            set { statuses = value; }
        }

        [FilterCategory]
        [DisplayText("Game")]
        public RemoteGamesFilter Games
        {
            get { return games; }
            set { games = value; }
        }

        /// <summary>
        /// Serves IGUIDListFilter; reads and writes go straight to the non-serialized playerGuids
        /// field.
        /// </summary>
        public BLGUIDList Ids
        {
            get
            {
                return playerGuids;
            }

            set
            {
                playerGuids = value;
            }
        }

        [FilterCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.Digits)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> PlayerShortId
        {
            get { return playerShortId; }
            set { playerShortId = value; }
        }

        /// <summary>
        /// Sets the session criterion from a GUID object, without the string parsing done by the
        /// SessionId setter.
        /// </summary>
        public void SetSessionId(BLBaseGUID sessionId)
        {
            this.sessionId = sessionId;
        }

        /// <summary>
        /// The strings must match the property names exactly, since they are plain text rather than
        /// references; Ids is not among them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] { "StartDate", "Wallets", "Games", "PlayerShortId", "PlayerLogin", "PlayerNickname", "SessionId", "Statuses" };
        }
    }
}
