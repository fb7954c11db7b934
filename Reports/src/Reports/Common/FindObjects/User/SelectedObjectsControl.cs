/*
 * Shows the chosen objects as text in a list box and reports removals to its owner. SetObjects
 * rebuilds the whole list, wrapping each object with the text the caller gives. The control never
 * removes a row itself; it only calls Remove with the object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User
{
    /// <summary>
    /// List of the objects chosen in a multi search box; Delete or a double click removes the
    /// object under the cursor.
    /// </summary>
    internal class SelectedObjectsControl : UserControl
    {
        private readonly ListBox listBox;

        public SelectedObjectsControl()
        {
            // Turning IntegralHeight off lets the list fill the control exactly instead of
            // snapping to whole rows.
            listBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            listBox.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete)
                {
                    RemoveSelected();
                }
            };
            listBox.DoubleClick += (sender, e) => RemoveSelected();
            Controls.Add(listBox);
        }

        public Action<object> Remove { private get; set; }

        public void SetObjects(IEnumerable<object> objects, Func<object, string> toString)
        {
            // BeginUpdate and EndUpdate hold off repainting while the list is refilled. Clearing
            // the items also drops the current selection.
            listBox.BeginUpdate();
            listBox.Items.Clear();
            foreach (object item in objects)
            {
                listBox.Items.Add(new Item(item, toString(item)));
            }
            listBox.EndUpdate();
        }

        private void RemoveSelected()
        {
            // Does nothing when no row is selected or no Remove handler is set.
            if (listBox.SelectedItem is Item item)
            {
                Remove?.Invoke(item.Value);
            }
        }

        private class Item
        {
            private readonly string text;

            public Item(object value, string text)
            {
                Value = value;
                this.text = text;
            }

            public object Value { get; }

            public override string ToString() => text;
        }
    }
}
