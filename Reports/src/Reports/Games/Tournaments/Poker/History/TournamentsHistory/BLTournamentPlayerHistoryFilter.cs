/*
 * Collects the filter for the poker tournament player history report and turns it into a
 * TPokerTournamentPlayerHistoryFilter transport. Properties marked FilterCategory read and write
 * private fields and selectors. GetTransport creates the transport, and InitFilter fills the
 * player, device, session and fraud fields before calling the base InitFilter for the shared
 * tournament fields. The player id list is excluded from serialization, so it comes back null
 * after the filter is deserialized, while the other fields are restored.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.Regular;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.19")]
    internal class BLTournamentPlayerHistoryFilter : BLBaseRegularTournamentHistoryFilter, IGUIDListFilter
    {
        #region fields

        /// <summary>
        /// Stored as a GUID. LoginDeviceIds converts it to and from the short string form used in
        /// the editor.
        /// </summary>
        private BLBaseGUID loginDeviceIds;
        private string ipAddress;

        [SessionClientSelector(true)]
        private SessionClientSelector clients;

        [DictionarySelector("DYID_OPERATING_SYSTEM_TYPE", false)]
        private ListSelector operatingSystems;
        /// <summary>
        /// Copied to the transport unchanged, so null stays null there.
        /// </summary>
        private int? entryNumber;

        [DictionarySelector("DYID_TOURNAMENT_PLAYER_STATUS", true)]
        private ListSelector tournamentPlayerStatus;

        /// <summary>
        /// Because of NonSerialized this is null after deserialization until Ids is set again, and
        /// InitFilter then passes null to PrepareGUIDArray.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playersIds;

        /// <summary>
        /// InitFilter reads this selector's Selected value as the fraud filter's banned flag.
        /// </summary>
        [BooleanSelector("Yes", "No")]
        private BooleanSelector wasBanned;

        [DictionarySelector("DYID_CAPTCHA_RESULT", true)]
        private ListSelector captchaResult;

        #endregion

        #region ctors

        protected BLTournamentPlayerHistoryFilter(IServer server)
            : base(server)
        {
        }

        protected BLTournamentPlayerHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion

        #region Categories

        [FilterCategory]
        [DisplayText("IP address")]
        [EditMaskString(EditMaskKeys.IpAddress)]
        [InPlaceValidation]
        public string IpAddress
        {
            get
            {
                return ipAddress;
            }

            set
            {
                ipAddress = value;
            }
        }

        [FilterCategory]
        [DisplayText("Device ID")]
        [EditMaskString(EditMaskKeys.GuidShort2)]
        public string LoginDeviceIds
        {
            get { return BLHelper.GuidToShortString(loginDeviceIds); }
            // A null string clears the device filter. Any other string is turned into a new
            // BLBaseGUID.
            set { loginDeviceIds = value != null ? new BLBaseGUID(value) : null; }
        }

        [FilterCategory]
        [DisplayText("Clients")]
        public SessionClientSelector Clients
        {
            get { return clients; }
            set { clients = value; }
        }

        [FilterCategory]
        [DisplayText("OS")]
        public ListSelector OperatingSystems
        {
            get { return operatingSystems; }
            set { operatingSystems = value; }
        }

        /// <summary>
        /// Marked with the multi-entry tournaments feature key. The value goes to the transport as
        /// entryNumber without conversion.
        /// </summary>
        [FilterCategory]
        [DisplayText("Entry #")]
        [EditMaskString(EditMaskKeys.Int)]
        [Feature(FeatureKeys.MULTYENTRY_TOURNAMENTS)]
        public int? EntryNumber
        {
            get
            {
                return entryNumber;
            }
            set
            {
                entryNumber = value;
            }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector TournamentPlayerStatus
        {
            get { return tournamentPlayerStatus; }
            set { tournamentPlayerStatus = value; }
        }
        
        /// <summary>
        /// Exposes the base class's statuses field under this name and label, which is why the
        /// order list names TournamentStatuses rather than Statuses.
        /// </summary>
        [FilterCategory]
        [DisplayText("Tournament status")]
        public ListSelector TournamentStatuses
        {
            get { return statuses; }
            set { statuses = value; }
        }
        
        /// <summary>
        /// Unlike the other properties it carries no FilterCategory or DisplayText attribute. Its
        /// list becomes the transport's playerIdList.
        /// </summary>
        public BLGUIDList Ids
        {
            get { return playersIds; }
            set { playersIds = value; }
        }

        [FilterCategory]
        [DisplayText("Was banned")]
        public BooleanSelector WasBanned
        {
            get { return wasBanned; }
            set { wasBanned = value; }
        }

        [FilterCategory]
        [DisplayText("CAPTCHA")]
        public ListSelector CaptchaResult
        {
            get { return captchaResult; }
            set { captchaResult = value; }
        }

        /// <summary>
        /// An auto-property with no backing field or selector attribute. InitFilter casts it to
        /// IBaseMultiSelector&lt;BLBaseGUID&gt; for the fraud filter.
        /// </summary>
        [FilterCategory]
        [DisplayText("3rd-party soft")]
        public ThirdPartySoftSelector ThirdPartySoft { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the instance it created, because InitFilter fills that same object and its
        /// return value is not used here.
        /// </summary>
        public override object GetTransport()
        {
            TPokerTournamentPlayerHistoryFilter transport = new TPokerTournamentPlayerHistoryFilter();

            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// The incoming filter is cast to TPokerTournamentPlayerHistoryFilter, so it must be that
        /// type. Fields specific to this filter are set first, and the base call then fills the
        /// shared tournament fields on the same object.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            TPokerTournamentPlayerHistoryFilter filter = (TPokerTournamentPlayerHistoryFilter)baseFilter;

            filter.ipAddress = TLConverter.PrepareString(ipAddress);
            filter.loginDeviceIds = TLConverter.PrepareGUIDArray(loginDeviceIds);
            // clients and ThirdPartySoft are cast to IBaseMultiSelector<BLBaseGUID> before
            // conversion, while the other selectors and GUIDs are passed directly.
            filter.clients = TLConverter.PrepareGUIDArray((IBaseMultiSelector<BLBaseGUID>)clients);
            filter.operatingSystems = TLConverter.PrepareGUIDArray(operatingSystems);
            filter.playerIdList = TLConverter.PrepareGUIDArray(playersIds);
            filter.entryNumber = entryNumber;
            filter.playerStatus = TLConverter.PrepareGUIDArray(tournamentPlayerStatus);
            // CAPTCHA results, third-party software and the banned choice are grouped in a new
            // TFraudFilter on every call.
            filter.fraudFilter = new TFraudFilter
            {
                captchaResults = TLConverter.PrepareGUIDArray(CaptchaResult),
                thirdPartySoft = TLConverter.PrepareGUIDArray((IBaseMultiSelector<BLBaseGUID>)ThirdPartySoft),
                banned = WasBanned.Selected
            };
            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// Filter names in display order. EntryNumber follows BountyJpName, the player, fraud and
        /// session filters come after the shared ones, and the list ends with OperatingSystems.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "StartDateRange",
                "FinishDateRange",
                "TournamentId",
                "TournamentSettingId",
                "Caption",
                "SeriesName",
                "BountyJpName",
                "EntryNumber",
                "Hand",
                "Wallets",
                "GameType",
                "BuyInCost",
                "BuyInPrizeFee",
                "BuyInFee",
                "KnockoutBounty",
                "BountyJpFee",
                "RebuyCost",
                "RebuyPrizeFee",
                "RebuyFee",
                "AddonCost",
                "AddonPrizeFee",
                "AddonFee",
                "Overlay",
                "GuaranteedPrize",
                "Registered",
                "Players",
                "ScheduleType",
                "TournamentStatuses",
                "TournamentPlayerStatus",
                "CaptchaResult",
                "ThirdPartySoft",
                "WasBanned",
                "Attribute",
                "Tags",
                "IpAddress",
                "LoginDeviceIds",
                "Clients",
                "OperatingSystems"
            };
        }

        #endregion

        protected BLTournamentPlayerHistoryFilter()
        {
        }
    }
}
