namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's kinds of tournament password, as the tournament settings editor offers them.
    /// </summary>
    public class BLPasswordTypes
    {
    }
}
