/*
 * Cashout tax info: an enabled flag, a TDecimal percent, and the current deposit and current year
 * benefits.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerCashoutTaxInfo : TBaseTransportObject
  {
    public TMoney currentDepositBenefit;
    public TMoney currentYearBenefit;
    public bool taxEnabled;
    public TDecimal taxPercent;
  }
}
