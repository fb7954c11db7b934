/*
 * Names a cashout request and a payment means by GUID for viewing.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TViewPaymentMeansForCashoutRequestArgs: TBaseTransportObject {

  public TGuid cashoutRequestGuid;

  public TGuid paymentMeansGuid;

}
}
