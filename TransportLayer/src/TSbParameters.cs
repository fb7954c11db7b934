/*
 * Parameter holder with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSbParameters : TBaseTransportObject
  {
  }
}
