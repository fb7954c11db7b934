namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of payout table (structure types).
    /// </summary>
    public class BLPayoutStructureTypes
    {
    }
}
