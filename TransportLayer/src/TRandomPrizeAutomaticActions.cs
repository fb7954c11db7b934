/*
 * Carries one public int per automatic action on a random prize: cancel, nothing or unseal.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRandomPrizeAutomaticActions : TBaseTransportObject
  {
    public int CANCEL;
    public int NOTHING;
    public int UNSEAL;
  }
}
