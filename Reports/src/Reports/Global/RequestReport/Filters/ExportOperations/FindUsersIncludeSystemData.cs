namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.ExportOperations
{
    using System.Collections.Generic;
    using BaseUI;
    using BizLogic;
    using Registrators;
    using ReportsBase;

    /// <summary>
    /// RC user data
    /// </summary>
    internal class FindUsersIncludeSystemData
    {
        private readonly FindUsersData findUsersData;

        /// <summary>
        /// Fixed at construction; a later change to the server features is not picked up by this
        /// instance.
        /// </summary>
        private readonly bool remoteSystemsEnabled;

        private bool includeOperationsMadeByRemoteSystems;

        /// <summary>
        /// Initializes a new instance of the <see cref="FindUsersIncludeSystemData"/> class.
        /// </summary>
        /// <param name="server">
        /// The server.
        /// </param>
        /// <param name="userTypes">
        /// The user types.
        /// </param>
        public FindUsersIncludeSystemData(IServer server, IReadOnlyList<BLBaseGUID> userTypes)
        {
            // Holds the user search data; the two include flags sit alongside it.
            this.findUsersData = new FindUsersData(server, userTypes);
            // Operations made by the system are included by default.
            this.IncludeOperationMadeBySystem = true;
            // Remote systems count as enabled when either of the two remote integration features
            // is present.
            this.remoteSystemsEnabled = FeatureManager.Instance.HasFeatures(FeaturesSet.Or(FeatureKeys.REMOTE_BALANCE_INTEGRATION,
                FeatureKeys.REMOTE_SLAVE_INTEGRATION), server, null);
            // Remote system operations default to included whenever remote systems are enabled.
            this.includeOperationsMadeByRemoteSystems = this.remoteSystemsEnabled;
        }

        /// <summary>
        /// Gets the find users data.
        /// </summary>
        /// <value>
        /// The find users data.
        /// </value>
        public FindUsersData FindUsersData => this.findUsersData;

        /// <summary>
        /// Gets a value indicating whether [remote systems enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [remote systems enabled]; otherwise, <c>false</c>.
        /// </value>
        public bool RemoteSystemsEnabled => this.remoteSystemsEnabled;

        /// <summary>
        /// Gets or sets a value indicating whether [include operation made by system].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include operation made by system]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeOperationMadeBySystem { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [include operations made by remote systems].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [include operations made by remote systems]; otherwise, <c>false</c>.
        /// </value>
        public bool IncludeOperationsMadeByRemoteSystems
        {
            // Always false on a server without remote systems, whatever was stored.
            get => this.remoteSystemsEnabled && this.includeOperationsMadeByRemoteSystems;
            // Setting true without remote systems stores false, so the request never asks for
            // remote system operations there.
            set => this.includeOperationsMadeByRemoteSystems = this.remoteSystemsEnabled & value;
        }
    }
}
