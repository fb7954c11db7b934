/*
 * Price general properties subtype that adds a decimal amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TDiaPriceGeneralProperties: TPriceGeneralProperties {

  public TDecimal amount;

}
}
