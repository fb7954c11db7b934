// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// Editor showing its value as text, with a drop-down built from PopupContentTemplate that
    /// opens on a click and closes when the caller chooses or the user clicks elsewhere.
    /// </summary>
    public class LookUpEdit : TextEdit
    {
        public static readonly DependencyProperty PopupContentTemplateProperty = DependencyProperty.Register(nameof(PopupContentTemplate), typeof(ControlTemplate), typeof(LookUpEdit));

        private readonly Popup popup;

        public LookUpEdit()
        {
            IsReadOnly = true;
            popup = new Popup { PlacementTarget = this, StaysOpen = false };
        }

        public ControlTemplate PopupContentTemplate
        {
            get => (ControlTemplate)GetValue(PopupContentTemplateProperty);
            set => SetValue(PopupContentTemplateProperty, value);
        }

        public bool IsPopupOpen => popup.IsOpen;

        public void ShowPopup()
        {
            popup.Child = new ContentControl { Template = PopupContentTemplate, DataContext = DataContext, MinWidth = ActualWidth };
            popup.IsOpen = true;
        }

        public void ClosePopup()
        {
            popup.IsOpen = false;
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonDown(e);
            if (IsEnabled && !popup.IsOpen)
            {
                ShowPopup();
            }
        }
    }
}
