namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// When a tournament setting starts its runs: once, or periodically.
    /// </summary>
    internal abstract class BLBaseSchedule
    {
    }
}
