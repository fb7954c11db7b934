using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// A number between Min and Max, both included. An empty editor passes: whether a value is
    /// needed at all is the required rule's matter.
    /// </summary>
    public class MinMaxValidationRule : ValidationRule
    {
        public MinMaxValidationRule(decimal min, decimal max)
        {
            Min = min;
            Max = max;
            ErrorText = $"Value must be between {min} and {max}";
        }

        public decimal Min { get; }

        public decimal Max { get; }

        public override bool Validate(Control control, object value)
        {
            if (ValidationRuleValues.IsEmpty(value))
            {
                return true;
            }

            return ValidationRuleValues.TryGetNumber(value, out var number) && number >= Min && number <= Max;
        }
    }
}
