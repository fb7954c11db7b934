/*
 * Window for editing a product; the given ProductViewModel is handed to the base window before the
 * XAML content is loaded.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.View
{
  internal partial class ProductWindow : BaseWindow
  {
    public ProductWindow(ProductViewModel viewModel)
      : base(viewModel)
    {
      this.InitializeComponent();
    }
  }
}
