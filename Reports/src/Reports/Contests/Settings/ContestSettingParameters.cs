namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// The part of a contest setting that depends on its contest type.
    /// </summary>
    internal abstract class ContestSettingParameters
    {
    }
}
