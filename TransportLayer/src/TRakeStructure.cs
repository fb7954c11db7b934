/*
 * Identifiable transport object for a rake structure, with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRakeStructure : TIdentifiableTransportObject
  {
  }
}
