/*
 * Identifiable teen patti game params type with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTeenPattiGameParams : TIdentifiableTransportObject
  {
  }
}
