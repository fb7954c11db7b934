namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using BizLogic;
    using Reports.Users.Common;
    using Reports.Users.Player.PersonalInfo;

    /// <summary>
    /// Represents an explorer link for a player.
    /// </summary>
    internal class PlayerExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public PlayerExplorerLink( BLGUID guid, IComparable value, bool showLink = true )
            : base( "PlayerExplorer", guid, value, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerExplorerLink" /> class.
        /// </summary>
        /// <param name="guid"> The unique identifier. </param>
        /// <param name="value"> The value. </param>
        /// <param name="face"> The face. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        private PlayerExplorerLink( BLGUID guid, IComparable value, string face, bool showLink )
            : base( "PlayerExplorer", guid, value, face, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerExplorerLink" /> class.
        /// </summary>
        /// <param name="player"> The player. </param>
        public PlayerExplorerLink( BLPlayer player )
            : this( player.Guid, player.Account, player.Network, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerExplorerLink" /> class.
        /// </summary>
        /// <param name="player"> The player. </param>
        /// <param name="value"> The value. </param>
        public PlayerExplorerLink( BLPlayer player, IComparable value )
            : this( player.Guid, value, player.Network, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerExplorerLink" /> class.
        /// </summary>
        /// <param name="player"> The player personal. </param>
        /// <param name="value"> The value. </param>
        public PlayerExplorerLink( BLPlayerPersonal player, IComparable value )
            : this( player.Guid, value, player.Face, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PlayerExplorerLink" /> class.
        /// </summary>
        /// <param name="player"> The player public info. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public PlayerExplorerLink( BLPublicPlayerInfo player, bool showLink = true )
            : this( player.Guid, player.Login, player.Face, showLink )
        {
        }
    }
}
