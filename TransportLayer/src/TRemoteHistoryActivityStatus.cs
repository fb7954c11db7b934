/*
 * Carries one public int per remote history activity status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteHistoryActivityStatus : TBaseTransportObject
  {
    public int complete;
    public int error;
  }
}
