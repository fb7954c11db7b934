// Stands in for DevExpress (Data.Filtering): written from the callers in this project, not the vendor's code.
namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>Kind of conditions a filter column offers.</summary>
    public enum FilterColumnClauseClass
    {
        Generic,
        String,
        DateTime,
        Lookup
    }
}
