/*
 * Product general properties subtype that adds a decimal amount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TClcProductGeneralProperties: TProductGeneralProperties {

  public TDecimal amount;

}
}
