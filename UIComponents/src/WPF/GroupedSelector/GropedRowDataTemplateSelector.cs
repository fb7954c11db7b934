/*
 * Picks the row template for a tree list. Rows whose data implements IGroupedItemViewModel<> get
 * GroupDataTemplate, other IItemViewModel rows get SubDataTemplate, and any other row type throws
 * ArgumentOutOfRangeException. Items that are not tree-list rows fall back to the base selector.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid.TreeList;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;

public class GropedRowDataTemplateSelector : DataTemplateSelector
{
    public HierarchicalDataTemplate GroupDataTemplate { get; set; }
    public DataTemplate SubDataTemplate { get; set; }

    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
        if(!(item is TreeListRowData rowData))
        {
            return base.SelectTemplate(item, container);
        }

        var row = rowData.Row;
        var type = row.GetType();
        // Tested first because a group view model such as GroupTreeItemViewModel also implements
        // IItemViewModel and would otherwise get the leaf template.
        if (TypeHelper.IsAssignableFromGeneric(typeof(IGroupedItemViewModel<>), row.GetType()))
        {
            return GroupDataTemplate;
        }
        
        if (typeof(IItemViewModel).IsAssignableFrom(type))
        {
            return SubDataTemplate;
        }
        
        throw new ArgumentOutOfRangeException(nameof(type));
    }
}
