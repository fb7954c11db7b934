using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI
{
    /// <summary>
    /// A VerticalSettingsControl set apart from the ones before it by a line on its left.
    /// </summary>
    public class VerticalSplitterSettingsControl : VerticalSettingsControl
    {
        public VerticalSplitterSettingsControl()
        {
            Controls.Add(new Label { Dock = DockStyle.Left, Width = 2, BorderStyle = BorderStyle.Fixed3D });
        }
    }
}
