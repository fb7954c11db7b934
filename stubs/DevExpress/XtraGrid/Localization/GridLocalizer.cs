// Stands in for DevExpress (XtraGrid): written from the callers in this project, not the vendor's code.
using DevExpress.Utils.Localization;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>Strings of the Windows Forms grid; GridLocalizer.Active answers them.</summary>
    public class GridLocalizer : XtraLocalizer<GridStringId>
    {
    }
}
