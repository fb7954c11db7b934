namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Settings of the contest editor that a server sends once a session; kept per server by
    /// SessionDataCache.
    /// </summary>
    internal class ContestEditorConfig
    {
    }
}
