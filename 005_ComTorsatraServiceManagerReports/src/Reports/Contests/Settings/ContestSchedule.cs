namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// When the contests of a setting run: the repetition and how many periods one contest lasts.
    /// </summary>
    internal class ContestSchedule
    {
        public ContestSchedulePeriod Type { get; set; }

        public int PeriodsCount { get; set; }
    }
}
