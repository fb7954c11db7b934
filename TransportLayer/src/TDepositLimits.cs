/*
 * Deposit limits per currency, payment system and optional user: count and total per limit period,
 * single deposit minimum and maximum, and currencyActive and @default flags.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TDepositLimits: TIdentifiableTransportObject {

  public TGuid currency;
  public bool currencyActive;
  public bool @default;
  public TCurrencyMoney depositsAmountLimit;
  public int depositsNumberLimit;
  public int limitPeriod;
  public TCurrencyMoney maxSingleDepositAmount;
  public TCurrencyMoney minSingleDepositAmount;
  public TGuid paymentSystemType;
  public TUser user;

}
}
