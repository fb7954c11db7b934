/*
 * Makes the Enter key commit the current cell edit in a grid view instead of passing the key on.
 */
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors
{
    public class GridViewCommitEditingOnEnterKeyDownBehavior : Behavior<GridViewBase>
    {
        protected override void OnAttached()
        {
            // PreviewKeyDown tunnels, so this handler runs before the focused editor sees the key.
            AssociatedObject.PreviewKeyDown += OnGridControlPreviewKeyDown;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewKeyDown -= OnGridControlPreviewKeyDown;
        }

        private void OnGridControlPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
            {
                return;
            }

            AssociatedObject.CommitEditing();
            // Marking the event handled stops Enter from going on to the editor and the view's own
            // key handling.
            e.Handled = true;
        }
    }
}
