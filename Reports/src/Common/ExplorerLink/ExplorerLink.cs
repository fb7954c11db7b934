namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using BaseUI;
    using BizLogic;
    using CommManagers;
    using ServerConstants;
    using ReportsBase;

    /// <summary>
    /// Represents an explore link in report.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal abstract class ExplorerLink : LinkValue, IExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerLink" /> class.
        /// </summary>
        /// <param name="value"> The value. </param>
        protected ExplorerLink( object value )
            : base( value, false )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerLink" /> class.
        /// </summary>
        /// <param name="userType"> The type of the user. </param>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        protected ExplorerLink( BLBaseGUID userType, BLGUID guid, object value, bool showLink )
            : this( string.Empty, guid, value, showLink )
        {
            // Runs after the chained constructor has already set Explorer to an empty string, so
            // this assignment overrides it. An unrecognised user type leaves it empty, which hides
            // the link through Showlink.
            this.Explorer = GetExplorerByUser( userType, guid.Server );
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerLink" /> class.
        /// </summary>
        /// <param name="userType"> The type of the user. </param>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="userFace"> The face of the user. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        protected ExplorerLink( BLBaseGUID userType, BLGUID guid, object value, string userFace, bool showLink )
            : this( userType, guid, value, showLink && ShowLinkForFaceAdmin( userFace, guid.Server ) )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerLink" /> class.
        /// </summary>
        /// <param name="explorer"> The explorer. </param>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        protected ExplorerLink( string explorer, BLGUID guid, object value )
            : this( explorer, guid, value, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerLink" /> class.
        /// </summary>
        /// <param name="explorer"> The explorer. </param>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="userFace"> The user face. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        protected ExplorerLink( string explorer, BLGUID guid, object value, string userFace, bool showLink )
            : this( explorer, guid, value, showLink && ShowLinkForFaceAdmin( userFace, guid.Server ) )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExplorerLink" /> class.
        /// </summary>
        /// <param name="explorer"> The explorer. </param>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        protected ExplorerLink( string explorer, BLGUID guid, object value, bool showLink )
            : base( value, showLink )
        {
            this.Explorer = explorer;
            this.Guid = guid;
        }

        /// <summary>
        /// Maps a user type to an explorer name using the constants cached for that server's
        /// session; any type outside agent, bot, player and webmaster yields an empty string.
        /// </summary>
        private static string GetExplorerByUser( BLBaseGUID userType, IServer server )
        {
            // Throws or fails if the session cache holds nothing for this server, so links can
            // only be built once a session is loaded.
            BLUserTypes userTypes = SessionDataCache.Instance[ server ].Constants.UserTypes;
            if ( userType.Equals( userTypes.Agent ) )
            {
                return "AgentExplorer";
            }

            if ( userType.Equals( userTypes.Bot ) )
            {
                return "BotExplorer";
            }

            if ( userType.Equals( userTypes.Player ) )
            {
                return "PlayerExplorer";
            }

            if ( userType.Equals( userTypes.Webmaster ) )
            {
                return "WebmasterExplorer";
            }

            return string.Empty;
        }

        /// <summary>
        /// An empty explorer name hides the link even when the caller asked to show it.
        /// </summary>
        public override bool Showlink => base.Showlink && this.Explorer != string.Empty;

        /// <summary>
        /// Gets the explorer.
        /// </summary>
        /// <value> The explorer. </value>
        public string Explorer { get; }

        /// <summary>
        /// Gets the unique identifier.
        /// </summary>
        /// <value> The unique identifier. </value>
        public BLGUID Guid { get; }

        /// <summary>
        /// An admin limited to faces sees the link only for users of one of their faces; an
        /// unrestricted admin sees every link, and with no admin logged in no link is shown.
        /// </summary>
        private static bool ShowLinkForFaceAdmin( string userFace, IServer server )
        {
            BLAdminLogin admin = ServerManager.Instance.GetServer( server ).Admin;
            return ( admin != null ) && ( !admin.IsFacesAdmin || admin.Faces.Contains( userFace ) );
        }
    }
}
