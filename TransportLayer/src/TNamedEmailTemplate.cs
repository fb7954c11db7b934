/*
 * Identifiable email template with a name, used in the template lists of TPaymentSystemSettings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TNamedEmailTemplate: TIdentifiableTransportObject {

  public string name;
}
}
