/*
 * Remote activity source subtype that declares no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGameSessionRemoteActivitySource : TRemoteActivitySource
  {
  }
}
