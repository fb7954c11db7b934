namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts once, at a date.
    /// </summary>
    internal class BLOnceSchedule : BLBaseSchedule
    {
    }
}
