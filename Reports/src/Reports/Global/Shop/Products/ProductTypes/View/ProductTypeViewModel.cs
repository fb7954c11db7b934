/*
 * Base for the per-product-type editors, with a load and build pair (SetProps and Save) and a
 * Create factory that picks the editor class for a ProductType.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View
{
  public abstract class ProductTypeViewModel : BaseValidateViewModel
  {
    public abstract void SetProps(ProductGeneralProperties props);

    public abstract ProductGeneralProperties Save();

    public static ProductTypeViewModel Create(ProductType type)
    {
      // Only Clc is supported, so Dia or any other value throws ArgumentOutOfRangeException.
      if (type == ProductType.Clc)
        return new ClcProductPropsViewModel();
      ProductType plainType = type;
      throw new ArgumentOutOfRangeException(nameof (type), plainType, null);
    }
  }
}
