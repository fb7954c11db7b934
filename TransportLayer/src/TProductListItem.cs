/*
 * Product list row with the TProduct fields plus purchase and approved purchase counts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TProductListItem: TIdentifiableTransportObject {

  public int approvedPurchases;
  public string[] faces;
  public TPriceGeneralProperties priceProperties;
  public TGuid priceType;
  public TProductGeneralProperties productProperties;
  public TGuid productType;
  public int purchases;
  public TGuid status;

}
}
