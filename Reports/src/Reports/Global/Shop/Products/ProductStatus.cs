namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products;

/// <summary>
/// Whether a product is offered in the shop.
/// </summary>
public enum ProductStatus
{
  Active,
  Disabled
}
