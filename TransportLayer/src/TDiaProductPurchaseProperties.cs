/*
 * Product purchase properties subtype that adds a clan GUID.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TDiaProductPurchaseProperties: TProductPurchaseProperties {

  public TGuid clanGuid;

}
}
