/*
 * Carries one public int per remote game session status.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteGameSessionStatus : TBaseTransportObject
  {
    public int finished;
    public int started;
  }
}
