/*
 * Declares TDummyObject, an identifiable transport object with no added fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TDummyObject : TIdentifiableTransportObject
  {
  }
}
