namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's ways of telling players a tournament's result.
    /// </summary>
    public class BLTournamentResultNotificationType
    {
    }
}
