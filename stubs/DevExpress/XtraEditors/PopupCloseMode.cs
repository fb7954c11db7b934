// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors
{
    /// <summary>Why a popup closed: a choice, a cancel, or code closing it.</summary>
    public enum PopupCloseMode
    {
        Normal,
        Cancel,
        Immediate
    }
}
