using System.Windows.Forms;
using DevExpress.Xpf.RichEdit;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.RichEdit
{
    /// <summary>
    /// Rich editor of the client: the search dialog (Ctrl+F) of the editor is switched off, since
    /// the windows that host it have their own search.
    /// </summary>
    public class CustomRichEditControl : RichEditControl
    {
        protected override void OnLoaded()
        {
            base.OnLoaded();

            RemoveShortcutKey(Keys.F, Keys.Control);
        }
    }
}
