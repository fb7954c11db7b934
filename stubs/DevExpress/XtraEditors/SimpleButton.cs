// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>Push button whose Appearance sets its colours, font and image.</summary>
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                Image = Appearance.GetImage();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public IStyleController StyleController { get; set; }
    }
}
