// Stands in for DevExpress (Data): written from the callers in this project, not the vendor's code.
namespace DevExpress.Data
{
    /// <summary>Aggregate shown in a grid summary.</summary>
    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }
}
