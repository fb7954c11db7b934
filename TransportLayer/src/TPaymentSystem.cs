/*
 * Identifiable payment system with a name, payment means type, and getFeeFromPayee,
 * manualDepositAllowed and wholeAmounts flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPaymentSystem: TIdentifiableTransportObject {

  public bool getFeeFromPayee;
  public bool manualDepositAllowed;
  public string name;
  public TGuid paymentMeansType;
  public bool wholeAmounts;

}
}
