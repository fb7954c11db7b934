namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of late registration to a tournament.
    /// </summary>
    public class BLLateRegistrationType
    {
    }
}
