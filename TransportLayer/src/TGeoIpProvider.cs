/*
 * State of a geo-IP provider: an active flag, its type, the update period in days, an
 * update-in-progress flag, and nullable dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGeoIpProvider : TIdentifiableTransportObject
  {
    public bool active;
    public System.DateTime? lastUpdateDate;
    public System.DateTime? releaseDate;
    public TGuid type;
    public bool updateInProgress;
    public int updatePeriodDays;
  }
}
