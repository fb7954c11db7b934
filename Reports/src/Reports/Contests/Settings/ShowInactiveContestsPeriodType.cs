namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Unit of the period for which finished contests stay shown, as the server's
    /// ShowInactiveContestsPeriod constants name them.
    /// </summary>
    internal enum ShowInactiveContestsPeriodType
    {
        Hours,
        Days,
    }
}
