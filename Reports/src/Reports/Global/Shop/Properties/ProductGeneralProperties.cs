/*
 * Empty base type for product properties; each product type supplies its own subclass.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties
{
  public abstract class ProductGeneralProperties
  {
  }
}
