namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of scoring of open-face chinese poker.
    /// </summary>
    public class BLOfcScoringTypes
    {
    }
}
