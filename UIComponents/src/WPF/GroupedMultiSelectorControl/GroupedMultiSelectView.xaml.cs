/*
 * Code-behind for the grouped multi-select user control. It loads the XAML and exposes
 * IsReadOnlyMode as a bindable dependency property, which defaults to false.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
    public partial class GroupedMultiSelectView : UserControl
    {
        public static readonly DependencyProperty IsReadOnlyModeProperty = DependencyProperty.Register(
            nameof(IsReadOnlyMode), typeof(bool), typeof(GroupedMultiSelectView));

        public GroupedMultiSelectView()
        {
            InitializeComponent();
        }

        public bool IsReadOnlyMode
        {
            get { return (bool) GetValue(IsReadOnlyModeProperty); }
            set { SetValue(IsReadOnlyModeProperty, value); }
        }
    }
}
