/*
 * Exchange rate with a rate, multiplier, buy and sell factors, and a flag for whether those
 * factors are used.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
public class TCurrencyExchangeRate: TIdentifiableTransportObject {

  public bool buyAndSellFactorsUsed;
  public TDecimal buyFactor;
  public TDecimal multiplier;
  public TDecimal rate;
  public TDecimal sellFactor;
}
}
