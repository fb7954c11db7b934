namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes
{
  /// <summary>
  /// What a product is paid with.
  /// </summary>
  public enum PriceType
  {
    Dia,
    AppStore,
    PlayStore
  }
}
