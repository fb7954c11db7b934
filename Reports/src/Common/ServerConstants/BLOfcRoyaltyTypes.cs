namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of royalty of open-face chinese poker.
    /// </summary>
    public class BLOfcRoyaltyTypes
    {
    }
}
