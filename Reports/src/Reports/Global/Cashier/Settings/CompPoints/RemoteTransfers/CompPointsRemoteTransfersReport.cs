/*
 * Provides a report of players' comp points transfers to and from remote systems, with a filter
 * that builds the request and a reduced filter for a single player's view. The filter's
 * GetTransport turns the chosen dates, faces, remote systems, statuses, IDs and comment into a
 * TRemoteActivityHistoryFilter tied to the session's single points wallet. The report's transport
 * constructor turns one TRemoteActivityHistory into a read-only grid row. It resolves the player,
 * the activity name and the status through session data and the server. The player filter inherits
 * everything and only shows fewer properties.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers
{
    /// <summary>
    /// Properties are get-only and assigned only in the transport constructor, so rows built with
    /// the other two constructors keep default values in every column except Id.
    /// </summary>
    class CompPointsRemoteTransfersReport : BLReportBase
    {
        #region constructors

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        public CompPointsRemoteTransfersReport()
        {
        }

        public CompPointsRemoteTransfersReport(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Builds a report row from a remote activity transport; the activity GUID must exist in
        /// the session's AllActivities or the dictionary lookup throws.
        /// </summary>
        public CompPointsRemoteTransfersReport(TRemoteActivityHistory transport, IServer server)
            : base(transport, server)
        {
            Date = TLConverter.GetDateTime(transport.date);
            RemoteSystem = transport.system.name;
            BLRemoteSystemActivitiesConfig remoteActivitiesConfig = SessionData.RemoteSystemActivitiesConfig;
            // The transport's activity field is converted to a BLBaseGUID first, and the name
            // found for it in the session's activities config becomes the Type column.
            Type = remoteActivitiesConfig.AllActivities[TLConverter.GetBaseGUID(transport.activity)];
            Amount = TLConverter.GetMoney(transport.amount);
            // Line breaks in the comment are replaced so it shows on one grid line.
            Comment = StringUtils.ReplaceEndsOfLines(transport.comment);

            // The player transport is converted with the server. Face, short ID, login link and
            // nickname all come from that one player object, so they always describe the same
            // player.
            BLPlayer player = TLConverter.GetPlayer(transport.player, server);
            Face = player.Network;
            ShortId = player.ShortId;
            PlayerLogin = new PlayerExplorerLink(player);
            PlayerNickName = UserHelper.GetNickName(player);
            // Uses the same DYID_REMOTE_HISTORY_ACTIVITY_STATUS dictionary key as the filter's
            // Statuses selector, so a status shown in a row matches an entry the filter can
            // select.
            Status = TLConverter.GetTypesSelector("DYID_REMOTE_HISTORY_ACTIVITY_STATUS", server, transport.status);

        }

        #endregion constructors

        #region properties

        [DisplayText("Face")]
        [CommonCategory]
        public string Face { get; }

        /// <summary>
        /// Derived from the row's Guid on each read rather than stored, so it needs no assignment
        /// in the constructors.
        /// </summary>
        [DisplayText("Internal ID")]
        [CommonCategory]
        public string Id => BLHelper.GuidToShortString(Guid);

        [DisplayText("Short ID")]
        [CommonCategory]
        public int? ShortId { get; }

        [DisplayText("Player")]
        [CommonCategory]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin { get; }

        [DisplayText("Nickname")]
        [CommonCategory]
        public string PlayerNickName { get; }

        [DisplayText("Date")]
        [DisplayFormatString("G")]
        [CommonCategory]
        public DateTime Date { get; }

        [DisplayText("Remote system")]
        [CommonCategory]
        public string RemoteSystem { get; }

        [DisplayText("Type")]
        [CommonCategory]
        public string Type { get; }

        /// <summary>
        /// Amount is a Money value but is shown with an integer edit mask.
        /// </summary>
        [DisplayText("Amount")]
        [CommonCategory]
        [EditMaskString(EditMaskKeys.Integer)]
        public Money Amount { get; }

        [DisplayText("Comment")]
        [CommonCategory]
        public string Comment { get; }

        [DisplayText("Status")]
        [CommonCategory]
        public TypesSelector Status { get; }

        #endregion properties

        #region BLReportBase implementation

        public override string GetCaption()
        {
            return "Player comp points remote transfers";
        }


        public override string[] GetOrderProperties()
        {
            // Column order of the report grid.
            return new[]
            {
                nameof(Face), nameof(Date), nameof(Id), nameof(RemoteSystem), nameof(ShortId), nameof(PlayerLogin),
                nameof(PlayerNickName), nameof(Type), nameof(Amount), nameof(Status), nameof(Comment)
            };
        }

        #endregion BLReportBase implementation

    }

    #region Filter

    /// <summary>
    /// The version attribute and the SerializationInfo constructor let saved filters be stored and
    /// restored. Ids supplies the player GUID list that IGUIDListFilter asks for.
    /// </summary>
    [ClassVersion("1.0")]
    [Serializable]
    class CompPointsRemoteTransfersReportFilter : BLReportBaseFilter, IGUIDListFilter
    {
        #region constructors

        public CompPointsRemoteTransfersReportFilter()
        {
        }

        public CompPointsRemoteTransfersReportFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Restores the serialized base state; internalId and Ids are non-serialized, so they stay
        /// null after this runs.
        /// </summary>
        public CompPointsRemoteTransfersReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion constructors

        #region properties

        [DisplayText("Date")]
        [FilterCategory]
        public BLDateTimeRange Date { get; set; }

        [DisplayText("Face")]
        [FilterCategory]
        public FaceFilter Face { get; set; }

        /// <summary>
        /// Not serialized, so a saved filter comes back with no internal ID.
        /// </summary>
        [NonSerialized]
        private BLBaseGUID internalId;

        /// <summary>
        /// Shown as a short GUID string while the value itself is kept in the non-serialized
        /// internalId field.
        /// </summary>
        [DisplayText("Internal ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        [FilterCategory]
        public string InternalId
        {
            get { return BLHelper.GuidToShortString(internalId); }
            // A null string clears the ID; any other value is parsed as a GUID.
            set { internalId = value == null ? null : new BLBaseGUID(value); }
        }

        /// <summary>
        /// The field: target puts the selector attribute on the compiler-generated backing field,
        /// not on the property.
        /// </summary>
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.String)]
        [UploadFilterDataText("nicknames")]
        [field: QueryFilterSelector(QueryFilterTypeKey.Nickname)]
        [FilterCategory]
        public UploadFilterData<string> Nickname { get; set; }

        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.String)]
        [UploadFilterDataText("logins")]
        [field: QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        [FilterCategory]
        public UploadFilterData<string> Login { get; set; }

        /// <summary>
        /// The true argument is passed to the dictionary selector along with the status dictionary
        /// key; the values picked here are sent as GUIDs in the statuses array.
        /// </summary>
        [DisplayText("Status")]
        [field: DictionarySelector("DYID_REMOTE_HISTORY_ACTIVITY_STATUS", true)]
        [FilterCategory]
        public ListSelector Statuses { get; set; }

        [DisplayText("Remote systems")]
        [FilterCategory]
        public RemoteSystemSelector RemoteSystems { get; set; }

        [DisplayText("Comment")]
        [EditMaskString(EditMaskKeys.String)]
        [FilterCategory]
        public string Comment { get; set; }

        /// <summary>
        /// Player IDs are not serialized, so they never come back with a saved filter.
        /// </summary>
        [field: NonSerialized]
        public BLGUIDList Ids { get; set; }

        #endregion properties

        public override object GetTransport()
        {
            // Exactly one points wallet is expected; none or several throw, because the filter
            // sends a single wallet GUID.
            var wallets = SessionDataCache.Instance[Server].GetWalletTypes(WalletAttribute.Points);

            if (wallets.Count != 1)
                throw new TorsatraException(
                    "There are not one comppoint wallet in the session data");

            // Each filter property goes through a TLConverter helper into its transport array or
            // string. The single wallet key is wrapped in a one-element GUID array. Nickname and
            // login begin as empty transport objects and are filled in the next step.
            var transport = new TRemoteActivityHistoryFilter
            {
                wallets = TLConverter.PrepareGUIDArray(wallets.Keys.Single()),
                remoteSystem = TLConverter.PrepareGUIDArray(RemoteSystems),
                faces = TLConverter.PrepareNetworkNamesArray(Face),
                date = TLConverter.PrepareDateRange(Date),
                internalIds = TLConverter.PrepareGUIDArray(internalId),
                playerIds = TLConverter.PrepareGUIDArray(Ids),
                statuses = TLConverter.PrepareGUIDArray(Statuses),
                comment = TLConverter.PrepareString(Comment),

                nickname = new TPlayerNickName(),
                login = new TPlayerLogin()
            };

            // Copies the UploadFilterData values into the nickname and login objects created
            // above; this must follow their creation in the initializer.
            SetUploadFilterData(Nickname, transport.nickname);
            SetUploadFilterData(Login, transport.login);

            // Runs after all fields are set so the base filter settings are applied to the
            // finished transport.
            InitFilter(transport);

            return transport;
        }

        /// <summary>
        /// Sets the order of the filter's visible properties. Ids is not listed, so it is never
        /// shown even though GetTransport sends it.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Date), nameof(Face), nameof(RemoteSystems), nameof(Statuses), nameof(Login), nameof(Nickname),
                nameof(InternalId), nameof(Comment)
            };
        }
    }
    #endregion Filter

    /// <summary>
    /// Filter for one player's view; Face, Login and Nickname are left out of the shown properties.
    /// </summary>
    [ClassVersion("1.0")]
    [Serializable]
    class CompPointsRemoteTransfersReportFilterForPlayer : CompPointsRemoteTransfersReportFilter
    {
        #region constructors

        /// <summary>
        /// Adds no state of its own; every constructor just forwards to the base filter.
        /// </summary>
        public CompPointsRemoteTransfersReportFilterForPlayer()
        {
        }

        public CompPointsRemoteTransfersReportFilterForPlayer(IServer server)
            : base(server)
        {
        }

        public CompPointsRemoteTransfersReportFilterForPlayer(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion constructors

        /// <summary>
        /// Drops Face, Login and Nickname from the shown list only. The properties are still
        /// inherited, and the base GetTransport still sends whatever values they hold.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(Date), nameof(RemoteSystems), nameof(Statuses), nameof(InternalId), nameof(Comment)
            };
        }
    }
}
