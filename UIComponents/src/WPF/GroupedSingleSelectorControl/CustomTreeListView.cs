using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

/// <summary>
/// Tree list view whose focused row is bindable and whose focus moves can be cancelled: each move
/// raises FocusedRowChanging first, and a cancelled move leaves the focused row as it was.
/// </summary>
public class CustomTreeListView : TreeListView
{
    public static readonly DependencyProperty FocusedRowProperty = DependencyProperty.Register(nameof(FocusedRow), typeof(object), typeof(CustomTreeListView),
        new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, CoerceFocusedRow));

    public event EditValueChangingEventHandler FocusedRowChanging;

    public object FocusedRow
    {
        get => GetValue(FocusedRowProperty);
        set => SetValue(FocusedRowProperty, value);
    }

    private static object CoerceFocusedRow(DependencyObject d, object value)
    {
        var view = (CustomTreeListView)d;
        var oldValue = view.FocusedRow;
        if (Equals(oldValue, value))
        {
            return value;
        }

        var args = new EditValueChangingEventArgs(oldValue, value);
        view.FocusedRowChanging?.Invoke(view, args);
        return args.IsCancel ? oldValue : value;
    }
}
