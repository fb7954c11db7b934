/*
 * An identifiable transport type with no fields beyond those of TIdentifiableTransportObject.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAccClanBalance : TIdentifiableTransportObject
  {
  }
}
