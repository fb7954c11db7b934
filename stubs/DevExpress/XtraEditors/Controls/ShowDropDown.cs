// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Whether a click on the text opens a popup editor's popup.</summary>
    public enum ShowDropDown
    {
        SingleClick,
        DoubleClick,
        Never
    }
}
