// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>What the user may do with a column.</summary>
    public class TreeListOptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
}
