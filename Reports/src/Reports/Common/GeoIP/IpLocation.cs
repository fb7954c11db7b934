namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GeoIP
{
    /// <summary>
    /// Where a checked IP address is, as the GeoIP lookup answers it (TIpLocation carries no
    /// fields yet).
    /// </summary>
    internal class IpLocation
    {
    }
}
