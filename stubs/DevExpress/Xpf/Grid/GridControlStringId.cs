// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Grid
{
    /// <summary>Ids of the WPF grid's strings.</summary>
    public enum GridControlStringId
    {
        GridGroupPanelText,
        MenuColumnSortAscending,
        MenuColumnSortDescending
    }
}
