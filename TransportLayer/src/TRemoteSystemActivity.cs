/*
 * Names one remote system activity.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRemoteSystemActivity : TIdentifiableTransportObject
  {
    public string name;
  }
}
