using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// The value must be a number greater than zero.
    /// </summary>
    public class PositiveValidationRule : ValidationRule
    {
        public PositiveValidationRule()
        {
            ErrorText = "Value must be positive";
        }

        public override bool Validate(Control control, object value)
        {
            return ValidationRuleValues.TryGetNumber(value, out var number) && number > 0;
        }
    }
}
