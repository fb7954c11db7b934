/*
 * Carries one public int per quick seat block status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TQuickSeatBlockStatus : TBaseTransportObject
  {
    public int ACTIVE;
    public int INACTIVE;
  }
}
