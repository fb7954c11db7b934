/*
 * Code-behind for a user control whose markup is defined in XAML; its only addition is a bindable
 * read-only flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesGroupedSelector
{
  /// <summary>
  /// Interaction logic for ThreeStatesGroupedSelectorView.xaml
  /// </summary>
  public partial class ThreeStatesGroupedSelectorView : UserControl
  {
    public ThreeStatesGroupedSelectorView()
    {
      InitializeComponent();
    }

    public bool IsReadOnlyMode
    {
      get { return (bool)GetValue(IsReadOnlyModeProperty); }
      set { SetValue(IsReadOnlyModeProperty, value); }
    }

    /// <summary>
    /// Registered with no metadata, so the flag defaults to false until a binding or setter changes
    /// it.
    /// </summary>
    public static readonly DependencyProperty IsReadOnlyModeProperty = DependencyProperty.Register(nameof(IsReadOnlyMode), typeof(bool), typeof(ThreeStatesGroupedSelectorView));
  }
}
