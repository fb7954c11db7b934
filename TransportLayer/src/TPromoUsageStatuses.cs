/*
 * Carries one public int per promo usage status; an unset field reads 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoUsageStatuses : TBaseTransportObject
  {
    public int FAILED;
    public int NEED_APPROVAL;
    public int PENDING;
    public int SUCCESSFUL;
  }
}
