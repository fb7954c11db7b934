/*
 * Lays editors out in a two-column table, label on the left and editor on the right. Each editor
 * is also kept in a local list that backs Editors and is registered with the EditorsControl base
 * through AddEditor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.UIComponents.Common
{
    /// <summary>
    /// Editors one under another, each after its label.
    /// </summary>
    public class LabelledEditorsControl : EditorsControl
    {
        private readonly List<BaseEdit> editors = new List<BaseEdit>();
        private readonly TableLayoutPanel table;

        public LabelledEditorsControl()
        {
            // AutoSize lets the table grow as rows are added, and with ColumnCount 2 each pair of
            // Controls.Add calls fills one row.
            table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            // The first column sizes to the widest label, and the second takes all the width that
            // remains, so the filling editors stretch across it.
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(table);
        }

        protected override IEnumerable<BaseEdit> Editors => editors;

        public void AddLabelledEditor(string label, BaseEdit editor)
        {
            // Filling the cell makes the editor as wide as the second column.
            editor.Dock = DockStyle.Fill;
            // The label must be added before its editor so that it lands in the left column of the
            // same row.
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(editor);
            editors.Add(editor);
            AddEditor(editor);
            // Height is recomputed over all editors after each add, allowing 6 pixels per row. For
            // example, two 20-pixel editors give 52.
            Height = editors.Sum(item => item.Height + 6);
        }
    }
}
