/*
 * Carries one public int per product type name; an unassigned field reads 0.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TProductTypes : TBaseTransportObject
  {
    public int CLC;
    public int DIA;
  }
}
