// Stands in for DevExpress (Data.Filtering): written from the callers in this project, not the vendor's code.
namespace DevExpress.Data.Filtering
{
    /// <summary>How the text typed in a grid's find panel is matched.</summary>
    public enum FindPanelParserKind
    {
        Default,
        Exact
    }
}
