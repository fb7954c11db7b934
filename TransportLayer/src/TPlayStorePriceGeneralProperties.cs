/*
 * Price general properties subtype that adds only a productId string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TPlayStorePriceGeneralProperties: TPriceGeneralProperties {

  public string productId;

}
}
