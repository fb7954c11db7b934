/*
 * Lets XAML give a TableView a BarManagerActionContainer through an attached Actions property.
 * Whenever the value is set, each action in the container is added to the view's
 * GroupFooterMenuCustomizations collection.
 */
using System.Windows;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.AttachedProperties
{
    public static class GroupSummaryMenuCustomizations
    {
        public static readonly DependencyProperty ActionsProperty =
            DependencyProperty.RegisterAttached("Actions", typeof(object), typeof(GroupSummaryMenuCustomizations),
                new UIPropertyMetadata(null, OnActionsChanged));

        /// <summary>
        /// The property is typed object, so these direct casts set the rules. It must be attached
        /// to a TableView, and each new value must be a BarManagerActionContainer.
        /// </summary>
        private static void OnActionsChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            TableView view = (TableView) sender;
            foreach (IBarManagerControllerAction action in ((BarManagerActionContainer) e.NewValue).Actions)
            {
                view.GroupFooterMenuCustomizations.Add(action);
            }
        }

        public static object GetActions(DependencyObject obj)
        {
            return obj.GetValue(ActionsProperty);
        }

        public static void SetActions(DependencyObject obj, object value)
        {
            obj.SetValue(ActionsProperty, value);
        }
    }
}
