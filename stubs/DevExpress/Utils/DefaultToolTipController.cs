// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>Designer component giving access to the default hint controller.</summary>
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController()
        {
        }

        public DefaultToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public ToolTipController DefaultController => ToolTipController.DefaultController;

        public void SetAllowHtmlText(Control control, DefaultBoolean value)
        {
            if (value != DefaultBoolean.Default)
            {
                DefaultController.AllowHtmlText = value == DefaultBoolean.True;
            }
        }
    }
}
