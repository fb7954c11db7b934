/*
 * Price type codes stored as int instance fields, each 0 until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPriceTypes : TBaseTransportObject
  {
    public int APP_STORE;
    public int DIA;
    public int PLAY_STORE;
  }
}
