/*
 * Price properties for the Dia price type, holding only an Amount.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties
{
  public class DiaPriceGeneralProperties : PriceGeneralProperties
  {
    public decimal Amount { get; set; }
  }
}
