namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// Status of a contest setting; the server names each by an id of its constants.
    /// </summary>
    internal enum ContestSettingStatus
    {
        Active,
        Disabled,
    }
}
