/*
 * Code-behind for the Dia price editor; it only loads its XAML content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.PriceTypes.View
{
  internal partial class DiaPricePropsView : UserControl
  {
    public DiaPricePropsView() => this.InitializeComponent();
  }
}
