// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Strings of the WPF grid; XtraLocalizer&lt;GridControlStringId&gt;.Active answers them.</summary>
    public class GridControlLocalizer : XtraLocalizer<GridControlStringId>
    {
    }
}
