/*
 * Carries one public int per recurrence unit, from hour to month.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromotionRecurrence : TBaseTransportObject
  {
    public int DAY;
    public int HOUR;
    public int MONTH;
    public int WEEK;
  }
}
