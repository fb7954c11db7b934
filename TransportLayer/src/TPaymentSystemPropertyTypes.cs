/*
 * Payment system property type codes stored as int instance fields, each 0 until assigned.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPaymentSystemPropertyTypes : TBaseTransportObject
  {
    public int COMBOBOX;
    public int MULTILINE_STRING;
    public int ORDER;
    public int STRING;
  }
}
