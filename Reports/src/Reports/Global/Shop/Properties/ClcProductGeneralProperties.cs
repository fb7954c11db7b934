/*
 * Product properties for the Clc product type, holding only an Amount.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties
{
  public class ClcProductGeneralProperties : ProductGeneralProperties
  {
    public decimal Amount { get; set; }
  }
}
