namespace Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink
{
    using System;
    using Reports.Users.Common;

    /// <summary>
    /// Represents an explorer link for a user.
    /// </summary>
    internal class UserExplorerLink : ExplorerLink
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UserExplorerLink" /> class.
        /// </summary>
        /// <param name="value"> The value. </param>
        public UserExplorerLink( IComparable value )
            : base( value )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserExplorerLink" /> class.
        /// </summary>
        /// <param name="user"> Public user info. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        public UserExplorerLink( BLUser user, bool showLink = true )
            : this( user, user.Name, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserExplorerLink" /> class.
        /// </summary>
        /// <param name="user"> The user. </param>
        /// <param name="value"> The value. </param>
        public UserExplorerLink( BLUser user, IComparable value )
            : this( user, value, true )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserExplorerLink" /> class.
        /// </summary>
        /// <param name="user"> The user. </param>
        /// <param name="value"> The value. </param>
        /// <param name="showLink"> Flag whether the link should be shown. </param>
        private UserExplorerLink( BLUser user, IComparable value, bool showLink )
            : base( user.UserType, user.Guid, value, user.Face, showLink )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserExplorerLink" /> class.
        /// </summary>
        /// <param name="user"> Service data about user. </param>
        public UserExplorerLink( BLPublicUserInfo user )
            : base( user.Type, user.Guid, user.Login, user.Face, true )
        {
        }
    }
}
