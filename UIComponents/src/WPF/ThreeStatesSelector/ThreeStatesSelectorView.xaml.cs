/*
 * Code-behind for the flat tri-state selector's XAML view.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
  /// <summary>
  /// Interaction logic for ThreeStatesSelectorView.xaml
  /// </summary>
  public partial class ThreeStatesSelectorView : UserControl
  {
    public ThreeStatesSelectorView()
    {
      InitializeComponent();
    }
  }
}
