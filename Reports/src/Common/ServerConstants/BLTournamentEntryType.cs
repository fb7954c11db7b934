namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of tournament entry (single, re-entry).
    /// </summary>
    public class BLTournamentEntryType
    {
    }
}
