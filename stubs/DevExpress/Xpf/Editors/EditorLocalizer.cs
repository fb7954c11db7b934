// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Editors
{
    /// <summary>Strings of the WPF editors; EditorLocalizer.Active answers them.</summary>
    public class EditorLocalizer : XtraLocalizer<EditorStringId>
    {
    }
}
