// Stands in for DevExpress (XtraEditors.DXErrorProvider): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>A check of an editor's value; ErrorText and ErrorType are shown when it fails.</summary>
    public abstract class ValidationRule
    {
        public string ErrorText { get; set; }

        public ErrorType ErrorType { get; set; } = ErrorType.Critical;

        public abstract bool Validate(Control control, object value);
    }
}
