// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Grid.TreeList
{
    /// <summary>Data of a shown tree list row: the row object.</summary>
    public class TreeListRowData
    {
        public TreeListRowData(object row)
        {
            Row = row;
        }

        public object Row { get; }
    }
}
