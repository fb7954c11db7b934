namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of knockout bounty.
    /// </summary>
    public class BLKnockoutType
    {
    }
}
