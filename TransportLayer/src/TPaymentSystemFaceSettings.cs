/*
 * Per-face payment system settings: a face string, a visible flag and a list of properties.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentSystemFaceSettings: TBaseTransportObject {

  public string face;
  public TPaymentSystemProperty[] properties;

  public bool visible;

}
}
