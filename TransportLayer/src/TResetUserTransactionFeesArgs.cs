/*
 * Names the user, payment system and operation type whose transaction fees are reset.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TResetUserTransactionFeesArgs: TBaseTransportObject {

  public TGuid operationType;

  public TGuid paymentSystem;

  public TUser user;

}
}
