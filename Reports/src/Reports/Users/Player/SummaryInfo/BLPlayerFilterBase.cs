/*
 * Abstract base for player report filters, adding common player search criteria to
 * BLReportBaseFilter: name parts, IP address, face, player groups, and uploadable lists of logins,
 * emails, nicknames and short IDs. Each criterion is a plain field behind a get/set property with
 * no logic of its own. The attributes carry display text, edit masks and feature keys for whatever
 * reads them. FirstName and LastName are marked Feature(DATA_ENCRYPTION) while FullName is marked
 * FeatureNot with the same key, so the two sets are gated oppositely. The three constructors pass
 * straight to the base for default, per-server and serialization construction.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
    abstract class BLPlayerFilterBase : BLReportBaseFilter
    {
        private String firstName;
        private String fullName;
        private String ipAddress;
        private String lastName;
        private FaceFilter networkNames;
        private PlayerGroupsSelector playerGroups;

        /// <summary>
        /// The QueryFilterSelector keys sit on the backing fields, not the properties, so renaming
        /// or replacing one of these four fields must carry its attribute along.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<String> accountMask;

        [QueryFilterSelector(QueryFilterTypeKey.Email)]
        private UploadFilterData<String> email;

        [QueryFilterSelector(QueryFilterTypeKey.Nickname)]
        private UploadFilterData<String> nickName;

        /// <summary>
        /// Unlike the three string lists, short IDs are held as nullable integers.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.ShortId)]
        private UploadFilterData<int?> shortId;

        protected BLPlayerFilterBase()
            : base()
        {
        }

        protected BLPlayerFilterBase(IServer server)
            : base(server)
        {
        }
        /// <summary>
        /// This constructor reads none of this class's fields from SerializationInfo; any restoring
        /// of them is left to the base.
        /// </summary>
        protected BLPlayerFilterBase(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [DescriptionText("Player first name")]
        [FilterCategory]
        [DisplayText("First name")]
        [EditMaskString(EditMaskKeys.Alpha)]
        [Feature(FeatureKeys.DATA_ENCRYPTION)]
        public String FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        [FilterCategory]
        [DisplayText("Full name")]
        [EditMaskString(EditMaskKeys.Text)]
        [FeatureNot(FeatureKeys.DATA_ENCRYPTION)]
        public String FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }

        [DescriptionText("Player ip address")]
        [FilterCategory]
        [DisplayText("IP address")]
        [EditMaskString(EditMaskKeys.Ip)]
        [InPlaceValidation]
        public String IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        [DescriptionText("Player last name")]
        [FilterCategory]
        [DisplayText("Last name")]
        [EditMaskString(EditMaskKeys.Alpha)]
        [Feature(FeatureKeys.DATA_ENCRYPTION)]
        public String LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter NetworkNames
        {
            get { return networkNames; }
            set { networkNames = value; }
        }

        [FilterCategory]
        [DisplayText("Player groups")]
        public PlayerGroupsSelector PlayerGroups
        {
            get { return playerGroups; }
            set { playerGroups = value; }
        }

        [FilterCategory]
        [DisplayText("Email")]
        [EditMaskString(EditMaskKeys.Email)]
        [UploadFilterDataText("emails")]
        public UploadFilterData<String> Email
        {
            get { return email; }
            set { email = value; }
        }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.Promocode)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<String> NickName
        {
            get { return nickName; }
            set { nickName = value; }
        }

        [FilterCategory]
        [DisplayText("Short ID")]
        [Feature(FeatureKeys.SHORT_ID)]
        [EditMaskString(EditMaskKeys.ShortId)]
        [UploadFilterDataText("short IDs")]
        public UploadFilterData<int?> ShortId
        {
            get { return shortId; }
            set { shortId = value; }
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Promocode)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<String> AccountMask
        {
            get { return accountMask; }
            set { accountMask = value; }
        }
    }
}
