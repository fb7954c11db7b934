namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes
{
  /// <summary>
  /// What a product gives the buyer.
  /// </summary>
  public enum ProductType
  {
    Clc,
    Dia
  }
}
