/*
 * Rich edit control for popups that shrinks its simple view once loaded: two units of padding left
 * and right, none top and bottom, and zoom 0.71.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit;
using DevExpress.Portable;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Popup
{
    public class PopupRichEditControl : CustomRichEditControl
    {
        protected override void OnLoaded()
        {
            // The base load runs first, so these view settings are applied after it.
            base.OnLoaded();

            Views.SimpleView.Padding = new PortablePadding(2, 0, 2, 0);
            Views.SimpleView.ZoomFactor = 0.71f;
        }
    }
}
