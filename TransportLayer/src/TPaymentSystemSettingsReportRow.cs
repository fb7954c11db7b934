/*
 * Report row summarising one payment system's settings: name and GUID, enabled flag and
 * currencies, payment means limits, faces it is visible on and faces with specific settings.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentSystemSettingsReportRow: TIdentifiableTransportObject {

  public bool enabled;
  public TGuid[] enabledCurrencies;
  public string[] facesWithSpecificSettings;
  public TPaymentMeansLimits paymentMeansLimits;
  public TGuid paymentSystemGuid;
  public string paymentSystemName;
  public string[] visibleOnFaces;
}
}
