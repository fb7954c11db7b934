/*
 * Identifiable payment means property holding one string value.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansProperty: TIdentifiableTransportObject {

  public string value;

}
}
