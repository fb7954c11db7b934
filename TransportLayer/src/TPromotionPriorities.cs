/*
 * Carries one public int per promotion priority; an unset field reads 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromotionPriorities : TBaseTransportObject
  {
    public int IMPORTANT;
    public int REGULAR;
  }
}
