/*
 * Declares TClanAdjustment, an identifiable transport object with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TClanAdjustment : TIdentifiableTransportObject
  {
  }
}
