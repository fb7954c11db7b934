// Stands in for DevExpress (XtraTreeList.Data): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraTreeList.Data
{
    /// <summary>Type of the values a column holds for its nodes.</summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        String,
        Object
    }
}
