/*
 * Filters payment system settings by currencies, payment system types, visible faces and a
 * nullable status flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentSystemSettingsFilter: TBaseFilter {

  public TGuid[] currencies;
  public TGuid[] paymentSystemTypes;
  public bool? status;
  public string[] visibleOnFaces;

}
}
