/*
 * Turns level-change records from the server into report rows, and turns the user's filter
 * settings back into a server filter request. BLPlayerLevelChange copies a TPlayerLevelChange into
 * read-only fields in its constructor and exposes them as display columns.
 * BLPlayerLevelChangeFilter holds the filter values, and GetTransport packs them into a
 * TPlayerLevelChangeFilter. Both classes use the localized SYSTEM text: a row shows it when there
 * is no initiator, and a filter whose initiator matches it asks for system-initiated changes.
 * BLPlayerLevelChangeForPlayerFilter reuses the whole filter but lists fewer fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LevelsFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using System;
using System.Runtime.Serialization;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.ChangesHistory
{
    /// <summary>
    /// One row of the level change history; every value is fixed at construction, and the
    /// properties only read the stored fields or the stored player.
    /// </summary>
    [ClassVersion("1.10")]
    internal class BLPlayerLevelChange : BLReportBase
    {
        private readonly DateTime date;
        private readonly string description;
        private readonly string initiatorLogin;
        private readonly string newLevel;
        private readonly TypesSelector playerLevelChangeType;
        private readonly string prevLevelType;
        private readonly BLPlayer player;

        protected BLPlayerLevelChange(TPlayerLevelChange transport, IServer server) : base(server)
        {
            date = TLConverter.GetDateTime(transport.date);
            description = transport.description;
            // With no initiator the row shows the localized SYSTEM text, which is the same text
            // the filter maps to initiatorIsSystem.
            initiatorLogin = transport.initiator == null ? Resources.SYSTEM : transport.initiator.name;
            player = TLConverter.GetPlayer(transport.player, server);
            playerLevelChangeType = TLConverter.GetTypesSelector("DYID_PLAYER_LEVEL_CHANGE_TYPE", server, transport.playerLevelChangeType);
            // Either level may be absent in the transport, and the matching column then stays
            // null.
            if (transport.level != null) newLevel = transport.level.name;
            if (transport.prevLevel != null) prevLevelType = transport.prevLevel.name;
        }

        [CommonCategory]
        [DisplayText("Face")]
        public string Face => player.Network;

        [CommonCategory]
        [DisplayText("Date")]
        [DisplayFormatString("G")]
        public DateTime Date => date;

        [CommonCategory]
        [DisplayText("Details")]
        [MemoString]
        public string Description => description;

        [CommonCategory]
        [DisplayText("Initiator")]
        public string InitiatorLogin => initiatorLogin;

        [CommonCategory]
        [DisplayText("Type")]
        public TypesSelector PlayerLevelChangeType => playerLevelChangeType;

        /// <summary>
        /// Short ID and Face are read from the player object each time they are shown, not copied
        /// in the constructor.
        /// </summary>
        [CommonCategory]
        [DisplayText("Short ID")]
        public int? ShortId => player.ShortId;

        [CommonCategory]
        [DisplayText("Player")]
        [ShowLinkButton]
        public PlayerExplorerLink PlayerLogin => new PlayerExplorerLink(player);

        [CommonCategory]
        [DisplayText("New level")]
        public string NewLevel => newLevel;

        [CommonCategory]
        [DisplayText("Old level")]
        public string PrevLevelType => prevLevelType;

        public override string GetCaption() => "Level Change History";

        /// <summary>
        /// Makes PlayerLogin the default explorer property; its value is a PlayerExplorerLink built
        /// from the row's player.
        /// </summary>
        public override string DefaultExplorer => nameof(PlayerLogin);

        /// <summary>
        /// Column order of the report; nameof keeps each entry in step with its property name.
        /// </summary>
        public override string[] GetOrderProperties() => new[]
        {
            nameof(Face),
            nameof(Date),
            nameof(PlayerLevelChangeType),
            nameof(InitiatorLogin),
            nameof(ShortId),
            nameof(PlayerLogin),
            nameof(PrevLevelType),
            nameof(NewLevel),
            nameof(Description)
        };
        protected BLPlayerLevelChange() { }
    }

    /// <summary>
    /// Only the fields marked NonSerialized are left out of serialization.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.13")]
    internal class BLPlayerLevelChangeFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [DictionarySelector("DYID_PLAYER_LEVEL_CHANGE_TYPE", emptyAllowed: true)]
        private ListSelector changeTypes;
        /// <summary>
        /// Excluded from serialization, so it does not travel with the other fields and has to be
        /// supplied again through Ids.
        /// </summary>
        [NonSerialized]
        private BLGUIDList guidList;
        private string initiatorLogin;
        [LevelSelector(showNoValue: true)]
        private LevelsFilter levels;
        private BLDateTimeRange period;
        [QueryFilterSelector(QueryFilterTypeKey.PlayerLogin)]
        private UploadFilterData<string> playerLogin;

        protected BLPlayerLevelChangeFilter(IServer server) : base(server) { }
        protected BLPlayerLevelChangeFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }
        protected BLPlayerLevelChangeFilter() { }

        [DescriptionText("Initiator login")]
        [FilterCategory]
        [DisplayText("Initiator")]
        [EditMaskString(EditMaskKeys.StringValue | EditMaskKeys.Empty)]
        public string InitiatorLogin
        {
            get => initiatorLogin;
            set => initiatorLogin = value;
        }

        [FilterCategory]
        [DisplayText("Level")]
        public LevelsFilter Levels
        {
            get => levels;
            set => levels = value;
        }

        [FilterCategory]
        [DisplayText("Date period")]
        public BLDateTimeRange Period
        {
            get => period;
            set => period = value;
        }

        [DescriptionText("Player")]
        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.All)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Type")]
        public ListSelector ChangeTypes
        {
            get => changeTypes;
            set => changeTypes = value;
        }

        [FilterCategory]
        [DisplayText("Face")]
        public FaceFilter Face { get; set; }

        /// <summary>
        /// The list assigned here is what GetTransport sends as playerGuids.
        /// </summary>
        public BLGUIDList Ids
        {
            get => guidList;
            set => guidList = value;
        }

        public override object GetTransport()
        {
            var retval = new TPlayerLevelChangeFilter
            {
                changeTypes = TLConverter.PrepareGUIDArray(changeTypes),
                levelGuids = TLConverter.PrepareGUIDArray(levels),
                period = TLConverter.PrepareDateRange(period),
                playerGuids = TLConverter.PrepareGUIDArray(guidList),
                faces = TLConverter.PrepareNetworkNamesArray(Face)
            };

            // The comparison ignores case, so "system" in any casing sets initiatorIsSystem and
            // sends no login; null or any other text goes through PrepareString as a login.
            if (string.Equals(initiatorLogin, SYSTEM, StringComparison.OrdinalIgnoreCase))
                retval.initiatorIsSystem = true;
            else
                retval.initiatorLogin = TLConverter.PrepareString(initiatorLogin);

            // The login object is created first because SetUploadFilterData fills the instance it
            // is given from PlayerLogin.
            retval.login = new TPlayerLogin();
            SetUploadFilterData(PlayerLogin, retval.login);
            // The base filter settings are added only after the report-specific fields are set.
            InitFilter(retval);
            return retval;
        }

        public override string[] GetOrderProperties() => new[]
        {
            nameof(Period),
            nameof(InitiatorLogin),
            nameof(PlayerLogin),
            nameof(Levels),
            nameof(ChangeTypes),
            nameof(Face)
        };

        /// <summary>
        /// Cached from the same resource the row uses for a missing initiator, so a value copied
        /// from a row matches this text.
        /// </summary>
        private static readonly string SYSTEM = Resources.SYSTEM;
    }

    /// <summary>
    /// Inherits every field and GetTransport unchanged but lists only period, initiator, level and
    /// type. PlayerLogin and Face are therefore not offered, although GetTransport still packs
    /// them.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.4")]
    internal class BLPlayerLevelChangeForPlayerFilter : BLPlayerLevelChangeFilter
    {
        protected BLPlayerLevelChangeForPlayerFilter(IServer server) : base(server) { }
        protected BLPlayerLevelChangeForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        public override string[] GetOrderProperties() => new[]
        {
            nameof(Period),
            nameof(InitiatorLogin),
            nameof(Levels),
            nameof(ChangeTypes)
        };
        protected BLPlayerLevelChangeForPlayerFilter() { }
    }
}
