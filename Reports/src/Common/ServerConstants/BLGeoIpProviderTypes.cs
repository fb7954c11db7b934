namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// The kinds of GeoIP providers that the GeoIP settings offer; no file names their ids.
    /// </summary>
    public class BLGeoIpProviderTypes
    {
    }
}
