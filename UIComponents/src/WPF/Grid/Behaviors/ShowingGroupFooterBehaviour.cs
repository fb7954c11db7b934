/*
 * Shows a group footer in a TableView only while its group row is expanded, so collapsed groups
 * get no footer.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
    public class ShowingGroupFooterBehaviour : Behavior<TableView>
    {
        protected override void OnAttached()
        {
            AssociatedObject.ShowingGroupFooter += OnShowingGroupFooter;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.ShowingGroupFooter -= OnShowingGroupFooter;
        }

        private void OnShowingGroupFooter(object sender, ShowingGroupFooterEventArgs e)
        {
            e.Allow = e.Source.Grid.IsGroupRowExpanded(e.RowHandle);
        }
    }
}
