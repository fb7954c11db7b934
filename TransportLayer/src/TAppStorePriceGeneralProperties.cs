/*
 * Price general properties subtype that adds only a productId string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TAppStorePriceGeneralProperties: TPriceGeneralProperties {

  public string productId;

}
}
