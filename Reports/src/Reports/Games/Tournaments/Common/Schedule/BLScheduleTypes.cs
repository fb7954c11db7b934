namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// The kinds of tournament schedule the settings editor offers.
    /// </summary>
    internal class BLScheduleTypes
    {
    }
}
