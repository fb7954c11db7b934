namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// How often a contest of a setting is run again.
    /// </summary>
    internal enum ContestSchedulePeriod
    {
        OnlyOnce,
        Hourly,
        Daily,
        Weekly,
        Monthly,
    }
}
