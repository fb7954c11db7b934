/*
 * Identifiable property view wrapping a TXmlValidString value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansPropertyView: TIdentifiableTransportObject {

  public TXmlValidString xmlValidString;

}
}
