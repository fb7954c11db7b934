/*
 * Carries one public int per period unit: days or hours.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TShowInactiveContestsPeriod : TBaseTransportObject
  {
    public int DAYS;
    public int HOURS;
  }
}
