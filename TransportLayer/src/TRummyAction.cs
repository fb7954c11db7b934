/*
 * One rummy action inside a turn; it adds no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyAction : TBaseTransportObject
  {
  }
}
