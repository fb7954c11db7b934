/*
 * Filters fees by currency, operation type, payment system and player GUIDs; it extends
 * TBaseTransportObject, not TBaseFilter.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TTransactionFeesFilter: TBaseTransportObject {

  public TGuid[] currencies;

  public TGuid[] operationTypes;

  public TGuid[] paymentSystemTypes;

  public TGuid[] playerGuids;

}
}
