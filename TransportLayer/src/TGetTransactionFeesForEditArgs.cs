/*
 * Selects transaction fees to edit by operation type, payment system and user.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TGetTransactionFeesForEditArgs: TBaseTransportObject {

  public TGuid operationType;

  public TGuid paymentSystem;

  public TUser user;

}
}
