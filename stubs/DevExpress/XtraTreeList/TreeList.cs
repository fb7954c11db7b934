// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Tree of nodes shown as grid rows, children indented under expanded parents, with an
    /// optional check box per node. A cell of an editable column is edited with its column's
    /// editor (or the one CustomNodeCellEdit picks), placed over the cell.
    /// </summary>
    public class TreeList : DataGridView
    {
        private const int INDENT = 16;
        private readonly DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn { ThreeState = true, Width = 22, Resizable = DataGridViewTriState.False };
        private int updateCount;
        private TreeListNode focusedNode;
        private BaseEdit activeEditor;
        private bool filling;

        public TreeList()
        {
            Nodes = new TreeListNodes(this);
            Columns = new TreeListColumnCollection(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            BackgroundColor = SystemColors.Window;
        }

        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;

        public TreeListNodes Nodes { get; }

        public new TreeListColumnCollection Columns { get; }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ToolTipController ToolTipController { get; set; }

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                var row = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == value);
                if (row != null)
                {
                    CurrentCell = row.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                }
                SetFocusedNode(value);
            }
        }

        public TreeListColumn FocusedColumn => CurrentCell == null ? null : base.Columns[CurrentCell.ColumnIndex].Tag as TreeListColumn;

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                RefreshNodes();
            }
        }

        public void BeginUnboundLoad() => BeginUpdate();

        public void EndUnboundLoad() => EndUpdate();

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) => AppendNode(nodeData, parentNode, null);

        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, parentNodeId, null);

        /// <summary>Adds a node under the node at an index of the flattened tree, or at the top for -1.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, object tag)
        {
            var all = AllNodes().ToList();
            return AppendNode(nodeData, parentNodeId >= 0 && parentNodeId < all.Count ? all[parentNodeId] : null, tag);
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var node = new TreeListNode(this, parentNode) { Tag = tag };
            // Only an object array fills the cells here, one value per column by position. Any
            // other node data, such as a DataRow that DevExpress also accepts, sets no values on
            // the new node.
            if (nodeData is object[] values)
            {
                for (int i = 0; i < values.Length && i < Columns.Count; i++)
                {
                    node.SetValue(Columns[i], values[i]);
                }
            }
            var nodes = parentNode?.Nodes ?? Nodes;
            nodes.Insert(nodes.Count, node);
            RefreshNodes();
            return node;
        }

        public void DeleteNode(TreeListNode node)
        {
            if (node == null)
            {
                return;
            }
            (node.ParentNode?.Nodes ?? Nodes).Remove(node);
            if (focusedNode == node)
            {
                SetFocusedNode(null);
            }
            RefreshNodes();
        }

        public void ClearNodes() => Nodes.Clear();

        public void MoveNode(TreeListNode node, TreeListNode newParent)
        {
            (node.ParentNode?.Nodes ?? Nodes).Remove(node);
            node.ParentNode = newParent;
            var nodes = newParent?.Nodes ?? Nodes;
            nodes.Insert(nodes.Count, node);
            RefreshNodes();
        }

        public int GetNodeIndex(TreeListNode node) => (node.ParentNode?.Nodes ?? Nodes).IndexOf(node);

        public void SetNodeIndex(TreeListNode node, int index)
        {
            var nodes = node.ParentNode?.Nodes ?? Nodes;
            nodes.Remove(node);
            nodes.Insert(Math.Max(0, Math.Min(index, nodes.Count)), node);
            RefreshNodes();
        }

        public void ExpandAll()
        {
            foreach (var node in AllNodes())
            {
                node.Expanded = true;
            }
            RefreshNodes();
        }

        public void InvalidateNodes() => Invalidate();

        public void InvalidateNode(TreeListNode node)
        {
            var row = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == node);
            if (row != null)
            {
                InvalidateRow(row.Index);
            }
        }

        /// <summary>
        /// Only data cells, check-box cells and column headers are told apart here. Row indicators,
        /// empty space and expand buttons all give None, whereas DevExpress reports them with hit
        /// types of their own.
        /// </summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = HitTest(point.X, point.Y);
            if (hit.Type != DataGridViewHitTestType.Cell)
            {
                return new TreeListHitInfo(hit.Type == DataGridViewHitTestType.ColumnHeader ? HitInfoType.Column : HitInfoType.None, null, null);
            }
            var node = Rows[hit.RowIndex].Tag as TreeListNode;
            var column = base.Columns[hit.ColumnIndex].Tag as TreeListColumn;
            return new TreeListHitInfo(column == null ? HitInfoType.NodeCheckBox : HitInfoType.Cell, node, column);
        }

        /// <summary>Rebuilds the rows from the nodes: children follow expanded parents.</summary>
        internal void RefreshNodes()
        {
            if (updateCount > 0 || filling)
            {
                return;
            }
            filling = true;
            try
            {
                CloseEditor();
                ApplyOptions();
                Rows.Clear();
                // With no visible column yet (while a designer sets the list up) no row can show.
                if (base.Columns.Count == 0)
                {
                    return;
                }
                foreach (var node in VisibleNodes(Nodes))
                {
                    int index = Rows.Add();
                    Rows[index].Tag = node;
                    FillRow(Rows[index]);
                }
                var focusedRow = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == focusedNode);
                if (focusedRow != null)
                {
                    CurrentCell = focusedRow.Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                }
            }
            finally
            {
                filling = false;
            }
            SetFocusedNode(CurrentRow?.Tag as TreeListNode);
        }

        internal void RefreshNode(TreeListNode node)
        {
            var row = Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Tag == node);
            if (row != null && updateCount == 0)
            {
                FillRow(row);
            }
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!filling)
            {
                SetFocusedNode(CurrentRow?.Tag as TreeListNode);
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || !(Rows[e.RowIndex].Tag is TreeListNode node))
            {
                return;
            }
            if (!(base.Columns[e.ColumnIndex].Tag is TreeListColumn column))
            {
                var box = new CustomDrawNodeCheckBoxEventArgs(node);
                CustomDrawNodeCheckBox?.Invoke(this, box);
                Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly = box.ObjectArgs.State == ObjectState.Disabled;
                e.CellStyle.BackColor = box.ObjectArgs.State == ObjectState.Disabled ? SystemColors.Control : e.CellStyle.BackColor;
                return;
            }
            var appearance = new AppearanceObject();
            if (column.AppearanceCell.Options.UseBackColor)
            {
                appearance.BackColor = column.AppearanceCell.BackColor;
            }
            appearance.Font = e.CellStyle.Font ?? Font;
            NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, column, appearance));
            CustomDrawNodeCell?.Invoke(this, new CustomDrawNodeCellEventArgs(node, column, appearance));
            if (appearance.Options.UseBackColor) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor) e.CellStyle.ForeColor = appearance.ForeColor;
            e.CellStyle.Font = appearance.Font;
            e.Value = column.Format.GetDisplayText(e.Value);
            e.FormattingApplied = true;
        }

        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            base.OnCellContentClick(e);
            if (e.RowIndex >= 0 && base.Columns[e.ColumnIndex] == checkColumn && !Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                var node = (TreeListNode)Rows[e.RowIndex].Tag;
                var state = node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                var args = new CheckNodeEventArgs(node, node.CheckState, state);
                BeforeCheckNode?.Invoke(this, args);
                if (args.CanCheck)
                {
                    node.CheckState = args.State;
                    AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
                }
            }
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            if (e.RowIndex >= 0 && e.Button == MouseButtons.Left && base.Columns[e.ColumnIndex].Tag is TreeListColumn column)
            {
                ShowEditor((TreeListNode)Rows[e.RowIndex].Tag, column, e.RowIndex, e.ColumnIndex);
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            // This stub draws no expand buttons, so a double click on the first data column is the
            // only way a user can open or close a parent. DevExpress shows expand buttons beside
            // parent nodes.
            if (e.RowIndex >= 0 && e.ColumnIndex == FirstDataColumnIndex() && Rows[e.RowIndex].Tag is TreeListNode node && node.HasChildren)
            {
                node.Expanded = !node.Expanded;
                RefreshNodes();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ToolTipController?.ShowHintAt(this, e.Location);
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            CloseEditor();
        }

        private void ShowEditor(TreeListNode node, TreeListColumn column, int rowIndex, int columnIndex)
        {
            CloseEditor();
            if (!OptionsBehavior.Editable || column.OptionsColumn.ReadOnly || !column.OptionsColumn.AllowEdit)
            {
                return;
            }
            var args = new GetCustomNodeCellEditEventArgs(node, column, column.ColumnEdit);
            CustomNodeCellEdit?.Invoke(this, args);
            var item = args.RepositoryItem ?? new RepositoryItemTextEdit();
            var editor = item.CreateEditor();
            editor.SetRepositoryItem(item);
            editor.EditValue = node[column];
            // Every change is written to the node at once, with no validation step. DevExpress
            // keeps the edited value in the editor until it is posted, usually when the editor
            // closes.
            editor.EditValueChanged += (s, e) => node[column] = editor.EditValue;
            editor.Bounds = GetCellDisplayRectangle(columnIndex, rowIndex, true);
            editor.Leave += (s, e) => BeginInvoke(new Action(CloseEditor));
            activeEditor = editor;
            Controls.Add(editor);
            editor.Focus();
        }

        private void CloseEditor()
        {
            var editor = activeEditor;
            activeEditor = null;
            if (editor != null)
            {
                Controls.Remove(editor);
                editor.Dispose();
            }
        }

        private void SetFocusedNode(TreeListNode node)
        {
            if (focusedNode == node)
            {
                return;
            }
            var old = focusedNode;
            focusedNode = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        private void ApplyOptions()
        {
            ColumnHeadersVisible = OptionsView.ShowColumns;
            RowHeadersVisible = OptionsView.ShowIndicator;
            CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            base.Columns.Clear();
            if (OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check)
            {
                base.Columns.Add(checkColumn);
            }
            foreach (var column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                base.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = column.Name,
                    HeaderText = column.Caption,
                    Width = Math.Max(column.Width, column.MinWidth),
                    ReadOnly = true,
                    Resizable = column.OptionsColumn.FixedWidth || !column.OptionsColumn.AllowSize ? DataGridViewTriState.False : DataGridViewTriState.True,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    AutoSizeMode = column == Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Last() && !column.OptionsColumn.FixedWidth
                        ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet,
                    Tag = column
                });
            }
        }

        private void FillRow(DataGridViewRow row)
        {
            var node = (TreeListNode)row.Tag;
            int first = FirstDataColumnIndex();
            foreach (DataGridViewCell cell in row.Cells)
            {
                if (base.Columns[cell.ColumnIndex] == checkColumn)
                {
                    cell.Value = node.CheckState;
                }
                else if (base.Columns[cell.ColumnIndex].Tag is TreeListColumn column)
                {
                    cell.Value = node[column];
                    if (cell.ColumnIndex == first)
                    {
                        int level = node.Level + (OptionsView.ShowRoot ? 1 : 0);
                        cell.Style.Padding = new Padding(level * INDENT, 0, 0, 0);
                    }
                }
            }
        }

        private int FirstDataColumnIndex() => OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check ? 1 : 0;

        private IEnumerable<TreeListNode> AllNodes() => Flatten(Nodes, false);

        private static IEnumerable<TreeListNode> VisibleNodes(TreeListNodes nodes) => Flatten(nodes, true);

        private static IEnumerable<TreeListNode> Flatten(TreeListNodes nodes, bool expandedOnly)
        {
            foreach (var node in nodes)
            {
                yield return node;
                if (!expandedOnly || node.Expanded)
                {
                    foreach (var child in Flatten(node.Nodes, expandedOnly))
                    {
                        yield return child;
                    }
                }
            }
        }
    }
}
