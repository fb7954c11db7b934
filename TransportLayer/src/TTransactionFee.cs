/*
 * One fee rule per currency, payment system, operation type and optional user, with flat and
 * percent fees, minimum and maximum fee, lower and upper bounds, and currencyActive and @default
 * flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TTransactionFee: TBaseTransportObject {

  public TGuid currency;
  public bool currencyActive;
  public bool @default;
  public TDecimal flatFee;
  public TDecimal lowerBound;
  public TDecimal maxFee;
  public TDecimal minFee;
  public TGuid operationType;
  public TGuid paymentSystem;
  public TDecimal percentFee;
  public TDecimal upperBound;
  public TUser user;
}
}
