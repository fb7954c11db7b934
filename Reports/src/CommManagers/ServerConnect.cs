namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// A connection to a server: its address and the session of the administrator logged in.
    /// </summary>
    public abstract class ServerConnect
    {
        public abstract string Url { get; }

        public abstract BLAdminLogin Admin { get; }

        /// <summary>
        /// The id of the administrator's session, which the server's pages also take.
        /// </summary>
        public abstract string SessionGUID { get; }

        /// <summary>
        /// Throws when the session has ended.
        /// </summary>
        public abstract void SessionCheck();
    }
}
