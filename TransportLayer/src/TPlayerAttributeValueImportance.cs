/*
 * Value importance codes stored as int instance fields, each 0 until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAttributeValueImportance : TBaseTransportObject
  {
    public int ALERT;
    public int MAJOR;
    public int MINOR;
    public int NORMAL;
  }
}
