/*
 * Filter for the contest list. Attributed properties expose private fields to the filter editor,
 * and GetTransport packs them into a TContestListFilter for the server. The setting id,
 * leaderboard id and user ids are marked NonSerialized, so they are lost when the filter is
 * serialized and restored. They can be set again through SettingId or SetSettingsId,
 * SetLeaderboardId and Ids. GetOrderProperties gives the editor order of the ten visible filter
 * properties.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    [Paging][ClassVersion("1.9")]
    [Serializable]
    class ContestReportFilter : BLReportBaseFilter, IGUIDListFilter
    {
        public ContestReportFilter(IServer server) : base(server)
        {
        }

        protected ContestReportFilter()
        {
        }
		
        [FilterCategory]
        [DisplayText("Start date")]
        public BLDateTimeRange StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        [FilterCategory]
        [DisplayText("Finish date")]
        public BLDateTimeRange FinishDate
        {
            get { return finishDate; }
            set { finishDate = value; }
        }

        [FilterCategory]
        [DisplayText("Contest setting ID")]
        [EditMaskString(EditMaskKeys.Guid)]
        public string SettingId
        {
            get { return BLHelper.GuidToShortString(settingId); }
            // Setting null clears the filter. Any other string is parsed into a BLBaseGUID, and
            // the getter returns it in short form through BLHelper.
            set { settingId = value != null? new BLBaseGUID(value): null; }
        }

        [FilterCategory]
        [DisplayText("Contest type")]
        public ContestTypesSelector ContestTypes
        {
            get { return contestTypes; }
            set { contestTypes = value; }
        }

        [FilterCategory]
        [DisplayText("Contest name")]
        [EditMaskString(EditMaskKeys.GoodDigitals|EditMaskKeys.LettersRus|EditMaskKeys.LettersLat)]
        public string LeaderboardName
        {
            get { return name; }
            set { name = value; }
        }

        [FilterCategory]
        [DisplayText("Contest schedule")]
        public ListSelector Schedules
        {
            get { return schedules; }
            set { schedules = value; }
        }

        [FilterCategory]
        [DisplayText("Status")]
        public ListSelector Status
        {
            get { return status; }
            set { status = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.GoodDigitals | EditMaskKeys.LettersRus | EditMaskKeys.LettersLat)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> UserLoginMask
        {
            get { return userLoginMask; }
            set { userLoginMask = value; }
        }

        [FilterCategory]
        [DisplayText("Visibility")]
        public BooleanSelector Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        [FilterCategory]
        [DisplayText("Contest attribute")]
        public AttributeStateFilter ContestAttribute
        {
            get { return contestAttribute; }
            set { contestAttribute = value; }
        }

        /// <summary>
        /// This is the IGUIDListFilter list. It is stored in userIds and sent as the transport's
        /// userIds, not as contest ids.
        /// </summary>
        public BLGUIDList Ids { get => userIds;
            set => userIds = value;
        }

        /// <summary>
        /// Writes the same field as the SettingId setter, but takes a GUID directly instead of
        /// parsing a string.
        /// </summary>
        public void SetSettingsId(BLBaseGUID settingId)
        {
            this.settingId = settingId;
        }

        /// <summary>
        /// leaderboardId has no property, so this is the only way to set it. It is sent as the
        /// transport's idList.
        /// </summary>
        public void SetLeaderboardId(BLBaseGUID leaderboardId)
        {
            this.leaderboardId = leaderboardId;
        }

        public override object GetTransport()
        {
            // Each field goes through a TLConverter Prepare method for its type. playerLogin
            // starts as an empty TPlayerLogin because SetUploadFilterData fills it in afterwards.
            var transport = new TContestListFilter
            {
                startDate = TLConverter.PrepareDateRange(startDate),
                finishDate = TLConverter.PrepareDateRange(finishDate),
                name = TLConverter.PrepareString(name),
                contestTypes = TLConverter.PrepareGUIDArray(contestTypes),
                schedules = TLConverter.PrepareGUIDArray(schedules),
                status = TLConverter.PrepareGUIDArray(status),
                settings = TLConverter.PrepareGUIDArray(settingId),
                idList = TLConverter.PrepareGUIDArray(leaderboardId),
                userIds = TLConverter.PrepareGUIDArray(userIds),
                visible = visible.Selected,
                attributes = TLConverter.PrepareAttributeStates(contestAttribute),
                playerLogin = new TPlayerLogin()            
            };

            // The upload data must be copied in before InitFilter receives the finished transport.
            // Only then is the transport returned.
            SetUploadFilterData(userLoginMask, transport.playerLogin);
            InitFilter(transport);
            return transport;
        }

        /// <summary>
        /// Ids has no display attributes and is not listed here.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "StartDate",
                "FinishDate",
                "SettingId",
                "LeaderboardName",
                "ContestTypes",
                "Schedules",
                "UserLoginMask",
                "Status",
                "Visible",
                "ContestAttribute"
            };
        }

        /// <summary>
        /// Serialization constructor. The base restores the data, and the NonSerialized fields come
        /// back as null.
        /// </summary>
        protected ContestReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        /// <summary>
        /// This field and leaderboardId are not serialized, so a restored filter sends empty
        /// settings and idList until they are set again.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID settingId;
        [NonSerialized]
        private BLBaseGUID leaderboardId;

        private BLDateTimeRange           startDate;
        private BLDateTimeRange           finishDate;
        private ContestTypesSelector      contestTypes;
        private string                    name;

        [NonSerialized]
        private BLGUIDList userIds;
        
        /// <summary>
        /// Schedule choices come from the DYID_CONTEST_SETTINGS_PERIOD dictionary.
        /// </summary>
        [DictionarySelector("DYID_CONTEST_SETTINGS_PERIOD", false)]
        private ListSelector              schedules;
        
        [DictionarySelector("DYID_CONTEST_STATUS", true)]
        private ListSelector              status;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string>  userLoginMask;

        [BooleanSelector("Visible", "Hidden")]
        private BooleanSelector           visible;
        
        [DictionarySelector("DYID_CONTEST_ATTRIBUTES", true)]
        private AttributeStateFilter      contestAttribute;
    }
}
