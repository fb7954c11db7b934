/*
 * Holds the input form of the game bonus report filter and turns it into the transport filter sent
 * to the server. Some form properties are backed by attributed selector fields. GetTransport
 * copies them into a TGameBonusListFilter, each through a TLConverter preparing method. Player
 * logins go through the upload-filter helper, and the base InitFilter is applied before the object
 * is returned. The constructor that takes a server also sets a default range for the last status
 * change.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.BizLogic;
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    [Serializable]
    [Paging]
    [ClassVersion("1.2")]
    internal class BLGameBonusFilter : BLOperationListFilter
    {
        #region Fields

        /// <summary>
        /// Stored as a GUID, while GameBonusId converts to and from the short text the form edits.
        /// </summary>
        private BLBaseGUID gameBonusId;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        [DictionarySelector("DYID_GAME_BONUS_STATUS", true)]
        private ListSelector statuses;

        #endregion

        #region Properties

        /// <summary>
        /// Relabels the base report period as the creation date range; reads and writes go straight
        /// to ReportPeriodRange.
        /// </summary>
        [FilterCategory]
        [DisplayText("Creation date")]
        public override BLDateTimeRange ReportPeriodWithTime
        {
            get { return ReportPeriodRange; }
            set { ReportPeriodRange = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Faces { get; set; }

        [FilterCategory]
        [DisplayText("Game bonus id")]
        [EditMaskString(EditMaskKeys.BonusGameId)]
        public string GameBonusId
        {
            get { return BLHelper.GuidToShortString(gameBonusId); }
            // A null entry clears the id, and any other string is passed to the BLBaseGUID
            // constructor, which decides how it is parsed.
            set { gameBonusId = value != null ? new BLBaseGUID(value) : null; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Login)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            // Backed by the attributed field, so the query-filter selector configures the login
            // input.
            get
            {
                return playerLogin;
            }
            set
            {
                playerLogin = value;
            }
        }

        [FilterCategory]
        [DisplayText("Initial amount")]
        public BLDecimalRange InitialAmount { get; set; }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get
            {
                return statuses;
            }
            set
            {
                statuses = value;
            }
        }

        [FilterCategory]
        [DisplayText("Games filter")]
        [EditMaskString(EditMaskKeys.TextBox)]
        public string GamesFilter { get; set; }

        [FilterCategory]
        [DisplayText("Description")]
        [EditMaskString(EditMaskKeys.TextBox)]
        public string Description { get; set; }

        [FilterCategory]
        [DisplayText("Last status change")]
        public BLDateTimeRange StatusLastChangeRange { get; set; }
        #endregion

        #region Methods

        public override object GetTransport()
        {
            // Each form value is prepared by its matching converter; the single game bonus id and
            // the status selector both go through PrepareGUIDArray.
            var filter = new TGameBonusListFilter()
            {
                initialAmount = TLConverter.PrepareDecimalRange(InitialAmount),
                description = TLConverter.PrepareString(Description),
                faces = TLConverter.PrepareNetworkNamesArray(Faces),
                gameBonusGuids = TLConverter.PrepareGUIDArray(gameBonusId),
                gamesFilter = TLConverter.PrepareString(GamesFilter),
                statuses = TLConverter.PrepareGUIDArray(Status),
                statusLastChangeRange = TLConverter.PrepareDateRange(StatusLastChangeRange)
            };

            // The login object is created first so that SetUploadFilterData can fill it from the
            // PlayerLogin upload data.
            filter.login = new TPlayerLogin();
            this.SetUploadFilterData<string>(PlayerLogin, filter.login);

            // Called after the report-specific fields are set, and the filled object is then
            // returned.
            InitFilter(filter);
            return filter;
        }

        protected BLGameBonusFilter() { }
        /// <summary>
        /// Only this constructor sets the default status-change range; the parameterless and
        /// serialization constructors leave it untouched.
        /// </summary>
        protected BLGameBonusFilter(IServer server) : base(server)
        {
            StatusLastChangeRange = BLDateTimeRange.CreateDefaultRange();
        }

        protected BLGameBonusFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        /// <see cref="BLArgBase.UserReportNameList"/>
        public override string[] GetOrderProperties()
        {
            // Gives the form field order by property name, starting with the two date ranges. It
            // includes "Wallets", which is not declared in this class.
            return new string[]
            {
                "ReportPeriodWithTime",
                "StatusLastChangeRange",
                "Faces",
                "GameBonusId",
                "PlayerLogin",
                "Wallets",
                "InitialAmount",
                "Status",
                "GamesFilter",
                "Description",
            };
        }
        #endregion
    }
}
