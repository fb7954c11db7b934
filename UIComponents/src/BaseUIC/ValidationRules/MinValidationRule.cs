/*
 * Passes an empty value, and otherwise needs a readable number no lower than Min. A value that
 * cannot be read as a number fails with the same message.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// A number not below Min; an empty editor passes.
    /// </summary>
    public class MinValidationRule : ValidationRule
    {
        public MinValidationRule(decimal min)
        {
            Min = min;
            ErrorText = $"Value must be at least {min}";
        }

        public decimal Min { get; }

        public override bool Validate(Control control, object value)
        {
            // The empty check comes first, so this rule never makes a field required.
            if (ValidationRuleValues.IsEmpty(value))
            {
                return true;
            }

            // The bound is inclusive: with Min 10, the value 10 passes and 9.99 fails. Text that
            // TryGetNumber cannot read as a number also fails.
            return ValidationRuleValues.TryGetNumber(value, out var number) && number >= Min;
        }
    }
}
