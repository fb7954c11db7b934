namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    /// <summary>
    /// When the contests of a setting run: the repetition and how many periods one contest lasts.
    /// </summary>
    internal class ContestSchedule
    {
        public ContestSchedulePeriod Type { get; set; }

        public int PeriodsCount { get; set; }

        /// <summary>
        /// The period, with the count when a contest lasts several, e.g. "Weekly x2".
        /// </summary>
        public override string ToString()
        {
            return Type == ContestSchedulePeriod.OnlyOnce || PeriodsCount == 1 ? Type.ToString() : Type + " x" + PeriodsCount;
        }
    }
}
