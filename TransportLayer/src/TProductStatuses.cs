/*
 * Carries one public int per product status; none has an initializer, so an unassigned field reads
 * 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TProductStatuses : TBaseTransportObject
  {
    public int ACTIVE;
    public int DISABLED;
  }
}
