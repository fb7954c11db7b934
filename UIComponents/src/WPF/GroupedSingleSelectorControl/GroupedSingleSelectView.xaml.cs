/*
 * Keeps group rows from being chosen in the single-select lookup. Focus changes are cancelled in
 * read-only mode, for a null target and for a GroupTreeItemViewModel row. A mouse-up on a group
 * row or on an expand button is marked handled, while a mouse-up on a leaf closes the popup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

/// <summary>
/// Логика взаимодействия для GroupedSingleSelectView.xaml
/// </summary>
public partial class GroupedSingleSelectView : UserControl
{
    /// <summary>
    /// Registered without metadata, so it defaults to false.
    /// </summary>
    public static readonly DependencyProperty IsReadOnlyModeProperty = DependencyProperty.Register("IsReadOnlyMode", typeof(bool), typeof(GroupedSingleSelectView));

    public bool IsReadOnlyMode
    {
        get => (bool) GetValue(IsReadOnlyModeProperty);
        set => SetValue(IsReadOnlyModeProperty, value);
    }

    public GroupedSingleSelectView()
    {
        InitializeComponent();
    }
        
    private void OnTreeViewFocusedRowChanging(object sender, DevExpress.Xpf.Editors.EditValueChangingEventArgs e)
    {
        if (IsReadOnlyMode)
        {
            e.IsCancel = true;
            return;
        }
        
        var item = e.NewValue;
        
        if (item == null)
        {
            e.IsCancel = true;
            return;
        }
        
        // GetGenericTypeDefinition throws InvalidOperationException for a non-generic type, so
        // every row type that reaches this check must be generic.
        if (item.GetType().GetGenericTypeDefinition() == typeof(GroupTreeItemViewModel<>))
        {
            e.IsCancel = true;
        }
    }

    private void OnTreeViewMouseUp(object sender, MouseButtonEventArgs e)
    {
        var treeListView = (CustomTreeListView) sender;
        var hitInfo = treeListView.CalcHitInfo((DependencyObject)e.OriginalSource);
        
        // Clicks that land outside any row give no node and are ignored.
        var node = treeListView.GetNodeByRowHandle(hitInfo.RowHandle);
        if (node == null)
        {
            return;
        }
        
        if (node.Content.GetType().GetGenericTypeDefinition() == typeof(GroupTreeItemViewModel<>))
        {
            e.Handled = true;
        }
        else
        {
            LookUpEditControl.ClosePopup();
        }

        // Expand-button clicks are marked handled as well, so toggling a node does not pass the
        // click on.
        if (hitInfo.InNodeExpandButton)
        {
            e.Handled = true;
        }
    }
}
