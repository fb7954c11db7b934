// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list: each node holds a value for it.</summary>
    public class TreeListColumn : Component
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; } = -1;

        public int Width { get; set; } = 75;

        public int MinWidth { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        public FormatInfo Format { get; } = new FormatInfo();

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        /// <summary>Settings of the editor that edits the column's cells.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        public TreeList TreeList { get; internal set; }
    }
}
