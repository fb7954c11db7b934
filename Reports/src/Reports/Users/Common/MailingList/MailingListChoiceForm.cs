/*
 * Dialog built in code: a list box of the given names, an optional caption with a text box, and OK
 * and Cancel buttons in a two-column table. The items are copied in order, so list-box index i
 * maps back to the i-th key, which is how SelectedIds turns the selected indices into GUIDs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList
{
    /// <summary>
    /// Dialog of the mailing list actions: the items to pick from (one, or any number) and, when
    /// asked for, a line of text; OK is enabled once an item is picked.
    /// </summary>
    internal class MailingListChoiceForm : Form
    {
        private readonly List<KeyValuePair<BLBaseGUID, string>> items;

        public MailingListChoiceForm(string title, IReadOnlyDictionary<BLBaseGUID, string> items, bool multiple, string textCaption)
        {
            // Copied to a list once, so the dictionary's enumeration order fixes each item's index
            // both here and in the list box.
            this.items = items.ToList();
            Text = title;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };

            Items = new ListBox { Name = "Items", Width = 260, Height = 140, SelectionMode = multiple ? SelectionMode.MultiExtended : SelectionMode.One };
            Items.Items.AddRange(this.items.Select(item => (object)item.Value).ToArray());
            table.Controls.Add(Items, 0, 0);
            table.SetColumnSpan(Items, 2);
            // The text box always exists, so TextEdit is never null, but it is only shown and
            // added when textCaption is given.
            TextEdit = new TextBox { Name = "Text", Width = 260, Visible = textCaption != null };
            if (textCaption != null)
            {
                table.Controls.Add(new Label { Text = textCaption, AutoSize = true }, 0, 1);
                table.Controls.Add(TextEdit, 1, 1);
            }

            OkButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
            var cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // OK starts disabled and then follows the selection, so the dialog can only return OK
            // with at least one item picked.
            Items.SelectedIndexChanged += (s, e) => OkButton.Enabled = Items.SelectedIndices.Count > 0;
            table.Controls.Add(OkButton, 0, 2);
            table.Controls.Add(cancelButton, 1, 2);
            AcceptButton = OkButton;
            CancelButton = cancelButton;
            Controls.Add(table);
        }

        public ListBox Items { get; }

        public TextBox TextEdit { get; }

        public Button OkButton { get; }

        public IReadOnlyList<BLBaseGUID> SelectedIds => Items.SelectedIndices.Cast<int>().Select(index => this.items[index].Key).ToList();
    }
}
