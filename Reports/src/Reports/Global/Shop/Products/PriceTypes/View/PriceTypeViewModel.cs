/*
 * Base for the per-price-type editors: SetProps loads stored properties, Save builds them back,
 * and Create picks the editor class for a PriceType.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View
{
  public abstract class PriceTypeViewModel : BaseValidateViewModel
  {
    public abstract void SetProps(PriceGeneralProperties props);

    public abstract PriceGeneralProperties Save();

    public static PriceTypeViewModel Create(PriceType type)
    {
      // Only Dia has an editor, so AppStore, PlayStore or any other value throws
      // ArgumentOutOfRangeException.
      if (type == PriceType.Dia)
        return new DiaPricePropsViewModel();
      PriceType plainType = type;
      throw new ArgumentOutOfRangeException(nameof (type), plainType, null);
    }
  }
}
