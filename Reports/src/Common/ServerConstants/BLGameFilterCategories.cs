namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The server's categories that game selectors group games by.
    /// </summary>
    public class BLGameFilterCategories
    {
    }
}
