// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList
{
    /// <summary>Whether tree list nodes show a check box.</summary>
    public enum DefaultNodeCheckBoxStyle
    {
        Default,
        Check
    }
}
