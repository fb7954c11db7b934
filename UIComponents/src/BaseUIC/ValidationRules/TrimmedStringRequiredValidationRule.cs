using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// The text, without leading and trailing blanks, must not be empty.
    /// </summary>
    public class TrimmedStringRequiredValidationRule : ValidationRule
    {
        public TrimmedStringRequiredValidationRule()
        {
            ErrorText = "Value is required";
        }

        public override bool Validate(Control control, object value)
        {
            return ValidationRuleValues.GetText(value).Trim().Length > 0;
        }
    }
}
