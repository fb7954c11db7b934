// Stands in for DevExpress (XtraTab): written from the callers in this project, not the vendor's code.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>Tab control whose pages are XtraTabPage.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
