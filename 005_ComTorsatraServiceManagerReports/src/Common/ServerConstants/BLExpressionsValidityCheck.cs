namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's validity rules of the values an admin types.
    /// </summary>
    public class BLExpressionsValidityCheck
    {
    }
}
