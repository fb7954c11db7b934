namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts every day.
    /// </summary>
    internal class BLDailySchedule : BLBaseSchedule
    {
    }
}
