/*
 * Declares TBlindStructure, an identifiable transport object that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBlindStructure : TIdentifiableTransportObject
  {
  }
}
