/*
 * Named property with a string value, a value type GUID and an items string array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentSystemProperty: TBaseTransportObject {

  public string[] items;
  public string name;
  public string value;
  public TGuid valueType;

}
}
