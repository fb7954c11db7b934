/*
 * Holds the search criteria for the remote activity history report and turns them into a
 * TRemoteActivityHistoryFilter for the server. Private fields back the public properties, which
 * carry grid captions and selector settings. GetTransport reads the fields and turns selectors and
 * IDs into GUID arrays. It then fills the nickname and login upload-filter data and calls
 * InitFilter. The internal ID, player IDs and source ID fields are marked NonSerialized, so
 * field-based serialization skips them. A player-specific subclass reuses all of this and changes
 * only the order list, which leaves out remote systems, statuses, login and nickname.
 */
using System;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
    [Serializable]
    [Paging]
    [ClassVersion("1.14")]
    internal class BLRemoteActivityHistoryFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Given a default range only by the server constructor; the other two constructors leave
        /// it null.
        /// </summary>
        private BLDateTimeRange date;

        /// <summary>
        /// The currency selector is set up with the External and Points wallet attributes.
        /// </summary>
        [CurrencySelectorAttribute(WalletAttribute.External, WalletAttribute.Points)]
        private WalletGroupedMultiSelector wallets;

        /// <summary>
        /// Kept as a BLBaseGUID; the InternalId property converts it to and from its short string
        /// form.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID internalId;

        private RemoteActivityPopupControlSelector activity;

        [QueryFilterSelector(QueryFilterTypeKey.Nickname)]
        private UploadFilterData<string> nickname;

        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> login;

        /// <summary>
        /// Reached through Ids, the IGUIDListFilter member, rather than a captioned filter
        /// property, and sent as playerIds in the transport filter.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;

        /// <summary>
        /// Uses the same dictionary key as the Status column of the report rows.
        /// </summary>
        [DictionarySelector("DYID_REMOTE_HISTORY_ACTIVITY_STATUS", true)]
        private ListSelector statuses;

        private RemoteSystemSelector remoteSystems;

        [DictionarySelector("DYID_REMOTE_HISTORY_ACTIVITY_CATEGORY", true)]
        private ListSelector category;

        private string comment;

        [NonSerialized]
        private BLBaseGUID sourceId;

        /// <summary>
        /// Sent to the server as its Selected value; the two captions label the true and false
        /// choices.
        /// </summary>
        [BooleanSelector("Is not empty", "Is empty")]
        private BooleanSelector rsAmount;

        /// <summary>
        /// Sets only the date range; every other criterion stays null until it is assigned.
        /// </summary>
        protected BLRemoteActivityHistoryFilter(IServer server)
            : base(server)
        {
            date = BLDateTimeRange.CreateDefaultRange();
        }

        /// <summary>
        /// Deserialization constructor; all restoring is left to the base class.
        /// </summary>
        protected BLRemoteActivityHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLRemoteActivityHistoryFilter()
        {
        }

        #region Properties

        // ReSharper disable UnusedAutoPropertyAccessor.Global
        [FilterCategory, DisplayText("Date")]
        public BLDateTimeRange Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }

        [FilterCategory, DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets
        {
            get
            {
                return wallets;
            }
            set
            {
                wallets = value;
            }
        }

        [FilterCategory, DisplayText("Internal ID"), EditMaskString(EditMaskKeys.NUMERIC)]
        public string InternalId
        {
            get
            {
                return BLHelper.GuidToShortString(internalId);
            }

            set
            {
                // Assigning null clears the ID; any other string is passed to the BLBaseGUID
                // constructor. Reading it converts back with GuidToShortString, so the grid
                // round-trips the short form.
                internalId = value != null ? new BLBaseGUID(value) : null;
            }
        }

        [FilterCategory, DisplayText("Activity")]
        public RemoteActivityPopupControlSelector Activity
        {
            get
            {
                return activity;
            }
            set
            {
                activity = value;
            }
        }

        [FilterCategory, DisplayText("Nickname"), EditMaskString(EditMaskKeys.TEXT), UploadFilterDataText("nicknames")]
        public UploadFilterData<string> Nickname
        {
            get
            {
                return nickname;
            }
            set
            {
                nickname = value;
            }
        }

        [FilterCategory, DisplayText("Player"), EditMaskString(EditMaskKeys.TEXT), UploadFilterDataText("logins")]
        public UploadFilterData<string> Login
        {
            get
            {
                return login;
            }
            set
            {
                login = value;
            }
        }

        [FilterCategory, DisplayText("Status")]
        public ListSelector Statuses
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

        #region RemoteSystems
        [FilterCategory, DisplayText("Remote systems")]
        public RemoteSystemSelector RemoteSystems
        {
            get
            {
                return remoteSystems;
            }
            set
            {
                remoteSystems = value;
            }
        }
        #endregion

        [FilterCategory, DisplayText("RS amount"), Feature(FeatureKeys.PELTARIA_SPECIFIC)]
        public BooleanSelector RsAmount
        {
            get
            {
                return rsAmount;
            }
            set
            {
                rsAmount = value;
            }
        }

        [FilterCategory, DisplayText("Comment"), EditMaskString(EditMaskKeys.TEXT)]
        public string Comment
        {
            get
            {
                return comment;
            }
            set
            {
                comment = value;
            }
        }

        [FilterCategory, DisplayText("Category")]
        public ListSelector Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }

        [FilterCategory, DisplayText("Source ID"), EditMaskString(EditMaskKeys.NUMERIC)]
        public string SourceId
        {
            get
            {
                return BLHelper.GuidToShortString(sourceId);
            }
            set
            {
                // Same null-clears, otherwise-parse rule as InternalId.
                sourceId = value != null ? new BLBaseGUID(value) : null;
            }
        }
        /// <summary>
        /// Unlike the other properties it has no FilterCategory or DisplayText attribute, and it is
        /// not in GetOrderProperties.
        /// </summary>
        public BLGUIDList Ids
        {
            get
            {
                return playerIds;
            }
            set
            {
                playerIds = value;
            }
        }
        #endregion

        /// <summary>
        /// Builds the transport filter from the current field values; the wallet and activity
        /// selectors are first reduced to their selected IDs.
        /// </summary>
        public override object GetTransport()
        {
            // remoteSystems goes through the static TLConverter.PrepareGUIDArray form, while the
            // other GUID lists use the extension form; comment goes through PrepareString.
            var filter = new TRemoteActivityHistoryFilter
            {
                wallets = wallets.GetSelectedIds().PrepareGUIDArray(),

                activity = activity.GetSelectedIds().PrepareGUIDArray(),

                remoteSystem = TLConverter.PrepareGUIDArray(remoteSystems),
                date = date.PrepareDateRange(),
                internalIds = internalId.PrepareGUIDArray(),
                playerIds = playerIds.PrepareGUIDArray(),

                statuses = statuses.PrepareGUIDArray(),
                sourceId = sourceId.PrepareGUIDArray(),
                comment = comment.PrepareString(),

                category = category.PrepareGUIDArray(),
                rsAmount = rsAmount.Selected,

                nickname = new TPlayerNickName(),
                login = new TPlayerLogin()
            };

            // These calls must follow object creation: the nickname and login transport objects
            // are created empty in the initializer, and these calls fill them from the
            // upload-filter data.
            SetUploadFilterData(Nickname, filter.nickname);
            SetUploadFilterData(Login, filter.login);

            // InitFilter runs on the fully populated filter, just before it is returned.
            InitFilter(filter);
            return filter;
        }

        #region BLReportBaseFilter impl
        /// <summary>
        /// Sets the order of the criteria; Ids is not listed.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Date),
                nameof(Wallets),
                nameof(RemoteSystems),
                nameof(Activity),
                nameof(Category),
                nameof(SourceId),
                nameof(RsAmount),
                nameof(Statuses),
                nameof(Login),
                nameof(Nickname),
                nameof(InternalId),
                nameof(Comment)
            };
        }
        #endregion
    }

    /// <summary>
    /// Same fields, properties and GetTransport as the base filter; only the criteria order
    /// differs.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    internal class BLRemoteActivityHistoryForPlayerFilter : BLRemoteActivityHistoryFilter
    {
        /// <summary>
        /// Each constructor forwards to the matching base constructor, so the server constructor
        /// still sets the default date range.
        /// </summary>
        protected BLRemoteActivityHistoryForPlayerFilter(IServer server)
            : base(server)
        {

        }

        protected BLRemoteActivityHistoryForPlayerFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {

        }

        protected BLRemoteActivityHistoryForPlayerFilter()
        {
        }

        #region BLReportBaseFilter impl
        /// <summary>
        /// Leaves out RemoteSystems, Statuses, Login and Nickname, but those fields still exist and
        /// are still written by the inherited GetTransport.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Date),
                nameof(Wallets),
                nameof(Activity),
                nameof(Category),
                nameof(SourceId),
                nameof(RsAmount),
                nameof(InternalId),
                nameof(Comment)
            };
        }
        #endregion
    }
}
