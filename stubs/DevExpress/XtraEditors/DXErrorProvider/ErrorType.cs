// Stands in for DevExpress (XtraEditors.DXErrorProvider): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Severity of an editor error, which picks its icon.</summary>
    public enum ErrorType
    {
        None,
        Default,
        Information,
        Warning,
        Critical
    }
}
