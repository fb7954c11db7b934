/*
 * Code-behind for the Clc product editor; it only loads its XAML content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Shop.Products.ProductTypes.View
{
    internal partial class ClcProductPropsView : UserControl
    {
        public ClcProductPropsView() => this.InitializeComponent();
    }
}
