// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    /// <summary>Where the designer last showed the customization window; not used at run time.</summary>
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
