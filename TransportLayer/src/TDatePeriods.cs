/*
 * Code table holding only DAILY, an int that stays zero until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TDatePeriods : TBaseTransportObject
  {
    public int DAILY;
  }
}
