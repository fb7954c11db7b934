// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a grid view, showing one property of the rows.</summary>
    public class GridColumn
    {
        public string FieldName { get; set; }

        public string Caption { get; set; }

        public bool Visible { get; set; } = true;

        public int Width { get; set; } = 75;

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        /// <summary>Settings of the editor that shows and edits the column's cells.</summary>
        public RepositoryItem ColumnEdit { get; set; }
    }
}
