namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    /// <summary>
    /// How a monthly schedule names its day of the month.
    /// </summary>
    internal enum TypeDayOfMonth
    {
    }
}
