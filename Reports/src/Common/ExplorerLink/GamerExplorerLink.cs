namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using Reports.Users.Common;

    /// <summary>
    /// Represents an explorer link for a gamer.
    /// </summary>
    internal class GamerExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GamerExplorerLink" /> class.
        /// </summary>
        /// <param name="value"> The value. </param>
        public GamerExplorerLink( IComparable value )
            : base( value )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GamerExplorerLink" /> class.
        /// </summary>
        /// <param name="gamer"> Service data about gamer. </param>
        public GamerExplorerLink( BLGamer gamer )
            : this( gamer, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GamerExplorerLink" /> class.
        /// </summary>
        /// <param name="gamer"> Service data about gamer. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public GamerExplorerLink( BLGamer gamer, bool showLink )
            : this( gamer, gamer.Login, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GamerExplorerLink" /> class.
        /// </summary>
        /// <param name="gamer"> Service data about gamer. </param>
        /// <param name="value"> The value. </param>
        public GamerExplorerLink( BLGamer gamer, IComparable value )
            : this( gamer, value, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GamerExplorerLink" /> class.
        /// </summary>
        /// <param name="gamer"> Service data about gamer. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        /// <param name="value"> The value. </param>
        public GamerExplorerLink( BLGamer gamer, IComparable value, bool showLink )
            : base( gamer.UserType, gamer.UserId, value, showLink )
        {
        }
    }
}
