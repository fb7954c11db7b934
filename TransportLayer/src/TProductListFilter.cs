/*
 * Filters products by faces, price and product types and statuses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {

public class TProductListFilter: TBaseFilter {

  public string[] face;
  public TGuid[] priceType;
  public TGuid[] productType;
  public TGuid[] status;

}
}
