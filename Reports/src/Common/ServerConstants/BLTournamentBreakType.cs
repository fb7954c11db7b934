namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of tournament break.
    /// </summary>
    public class BLTournamentBreakType
    {
    }
}
