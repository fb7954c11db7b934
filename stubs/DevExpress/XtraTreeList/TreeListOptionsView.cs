// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList
{
    /// <summary>What a tree list draws.</summary>
    public class TreeListOptionsView
    {
        public bool ShowButtons { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowIndentAsRowStyle { get; set; }
        public DefaultNodeCheckBoxStyle CheckBoxStyle { get; set; }
    }
}
