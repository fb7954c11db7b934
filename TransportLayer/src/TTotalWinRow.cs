/*
 * Total win row type that adds no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTotalWinRow : TBaseTransportObject
  {
  }
}
