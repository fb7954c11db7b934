using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// The editor must not be empty; blanks alone count as empty.
    /// </summary>
    public class RequiredValidationRule : ValidationRule
    {
        public RequiredValidationRule()
        {
            ErrorText = "Value is required";
        }

        public override bool Validate(Control control, object value)
        {
            return !string.IsNullOrWhiteSpace(ValidationRuleValues.GetText(value));
        }
    }
}
