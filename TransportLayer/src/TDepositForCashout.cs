/*
 * Identifiable entry pairing a deposit currency and payment system with a withdrawal amount and
 * currency.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TDepositForCashout: TIdentifiableTransportObject {

  public TGuid depositCurrency;
  public TGuid paymentSystemType;
  public TMoney withdrawalAmount;
  public TGuid withdrawalCurrency;

}
}
