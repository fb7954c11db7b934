// Stands in for DevExpress (Xpf.Bars): written from the callers in this project, not the vendor's code.
using System.Windows.Controls;
using System.Windows.Input;

namespace DevExpress.Xpf.Bars
{
    /// <summary>An item of a bar or menu; a left click raises ItemClick.</summary>
    public abstract class BarItem : ContentControl
    {
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            PerformClick();
        }
    }
}
