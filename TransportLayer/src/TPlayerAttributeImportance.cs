/*
 * Importance codes stored as int instance fields, each 0 until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAttributeImportance : TBaseTransportObject
  {
    public int IMPORTANT;
    public int NORMAL;
  }
}
