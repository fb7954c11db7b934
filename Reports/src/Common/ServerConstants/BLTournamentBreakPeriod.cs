namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's periods of tournament breaks.
    /// </summary>
    public class BLTournamentBreakPeriod
    {
    }
}
