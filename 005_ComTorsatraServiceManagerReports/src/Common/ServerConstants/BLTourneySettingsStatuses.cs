namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's statuses of a tournament setting.
    /// </summary>
    public class BLTourneySettingsStatuses
    {
    }
}
