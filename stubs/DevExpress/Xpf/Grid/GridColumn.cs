// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A column of a WPF grid, showing one property of the rows.</summary>
    public class GridColumn : DependencyObject
    {
        public string FieldName { get; set; }

        /// <summary>Position among the grouping columns; -1 when the column does not group.</summary>
        public int GroupIndex { get; set; } = -1;

        public bool AllowFocus { get; set; } = true;

        public bool Visible { get; set; } = true;

        public double Width { get; set; } = double.NaN;
    }
}
