/*
 * Holds schedule basics: an optional period count, null when unset, and a time-zone string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBaseSchedule : TBaseTransportObject
  {
    public int? periodsCount;
    public string timeZone;
  }
}
