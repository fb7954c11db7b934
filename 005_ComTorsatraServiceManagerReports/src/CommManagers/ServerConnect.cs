namespace Com.Torsatra.ServiceManager.CommManagers
{
    /// <summary>
    /// A connection to a server: its address and the session of the administrator logged in.
    /// </summary>
    public abstract class ServerConnect
    {
        public abstract string Url { get; }

        public abstract BLAdminLogin Admin { get; }
    }
}
