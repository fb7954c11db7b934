/*
 * Declares TDummyObject2, an identifiable transport object with no added fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TDummyObject2 : TIdentifiableTransportObject
  {
  }
}
