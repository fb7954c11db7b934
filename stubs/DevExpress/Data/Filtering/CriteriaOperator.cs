// Stands in for DevExpress (Data.Filtering): written from the callers in this project, not the vendor's code.
namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition over a grid's columns.</summary>
    public abstract class CriteriaOperator
    {
    }
}
