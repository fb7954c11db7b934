/*
 * Carries one public int per promotion status, with the names in lowercase.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromotionStatuses : TBaseTransportObject
  {
    public int active;
    public int closed;
    public int inactive;
  }
}
