/*
 * Carries one public int per deferred payment timing, from next hour through to the first weekday
 * of next month; an unset field reads 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromotionDeferredPayment : TBaseTransportObject
  {
    public int FIRST_DAY_OF_NEXT_MONTH;
    public int FIRST_WEEKDAY_OF_NEXT_MONTH;
    public int NEAREST_WEEKDAY;
    public int NEXT_DAY;
    public int NEXT_HOUR;
    public int WEEKDAY_OF_NEXT_WEEK;
  }
}
