using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    /// <summary>
    /// The properties of an object, read-only or editable with Save and Cancel.
    /// </summary>
    internal class ObjectPropertiesForm : Form
    {
        public ObjectPropertiesForm(object obj, bool editable)
        {
            Text = obj.ToString();
            Size = new Size(480, 560);
            StartPosition = FormStartPosition.CenterParent;
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = obj, ToolbarVisible = false, Enabled = true };
            Controls.Add(grid);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var close = new Button { Text = editable ? "Cancel" : "Close", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(close);
            CancelButton = close;
            if (editable)
            {
                var save = new Button { Text = "Save", DialogResult = DialogResult.OK };
                buttons.Controls.Add(save);
                AcceptButton = save;
            }
            else
                grid.PropertySort = PropertySort.Categorized;
            Controls.Add(buttons);
        }
    }
}
