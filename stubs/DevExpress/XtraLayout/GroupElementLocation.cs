// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>Where a group's caption image sits.</summary>
    public enum GroupElementLocation
    {
        Default,
        BeforeText,
        AfterText
    }
}
