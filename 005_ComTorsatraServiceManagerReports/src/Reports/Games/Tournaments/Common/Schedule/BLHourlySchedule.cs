namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// A tournament that starts every hour.
    /// </summary>
    internal class BLHourlySchedule : BLBaseSchedule
    {
    }
}
