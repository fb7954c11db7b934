/*
 * Empty base type for price properties; each price type supplies its own subclass.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties
{
  public abstract class PriceGeneralProperties
  {
  }
}
