namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    using System.Collections.Generic;
    using BizLogic;
    using Users.Common;

    /// <summary>
    /// RC user data
    /// </summary>
    internal class FindUsersData
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FindUsersData"/> class.
        /// </summary>
        /// <param name="server">The server.</param>
        /// <param name="userTypes">The user types.</param>
        public FindUsersData(IServer server, IReadOnlyList<BLBaseGUID> userTypes)
        {
            // The server and user types are fixed here and used by the converter to build its
            // search service.
            this.Server = server;
            // More than one user type makes the finder show its user type picker.
            this.UserTypes = userTypes;
        }

        /// <summary>
        /// Gets the server.
        /// </summary>
        /// <value>
        /// The server.
        /// </value>
        public IServer Server { get; }

        /// <summary>
        /// Gets the users.
        /// </summary>
        /// <value>
        /// The users.
        /// </value>
        public IReadOnlyList<BLUser> Users { get; set; }

        /// <summary>
        /// Gets the user types.
        /// </summary>
        /// <value>
        /// The user types.
        /// </value>
        public IReadOnlyList<BLBaseGUID> UserTypes { get; }
    }
}
