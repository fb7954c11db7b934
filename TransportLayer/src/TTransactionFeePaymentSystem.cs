/*
 * Lists the currencies and operation types attached to one identifiable payment system.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TTransactionFeePaymentSystem: TIdentifiableTransportObject {

  public TGuid[] currencies;
  public TGuid[] operationTypes;

}
}
