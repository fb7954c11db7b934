/*
 * Identifiable payment means entry reduced to its number.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentMeansSelectItem: TIdentifiableTransportObject {

  public string number;

}
}
