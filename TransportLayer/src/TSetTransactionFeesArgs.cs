/*
 * Sets fees for a user, payment system and operation type, with a flag to delete all users' fees.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TSetTransactionFeesArgs: TBaseTransportObject {

  public bool deleteAllUsersFees;

  public TTransactionFee[] fees;

  public TGuid operationType;

  public TGuid paymentSystem;

  public TUser user;

}
}
