/*
 * Identifiable product with faces, status, product and price types, and general properties held as
 * their base types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TProduct: TIdentifiableTransportObject {

  public string[] faces;
  public TPriceGeneralProperties priceProperties;
  public TGuid priceType;
  public TProductGeneralProperties productProperties;
  public TGuid productType;
  public TGuid status;

}
}
