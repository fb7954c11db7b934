using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// The text is between MinLength and MaxLength characters long; a MaxLength of 0 sets no upper
    /// bound. An empty text passes.
    /// </summary>
    public class RequiredLengthRangeValidationRule : ValidationRule
    {
        public RequiredLengthRangeValidationRule(string fieldName, int minLength, int maxLength)
        {
            MinLength = minLength;
            MaxLength = maxLength;
            ErrorText = maxLength > 0
                ? $"{fieldName} must be from {minLength} to {maxLength} characters long"
                : $"{fieldName} must be at least {minLength} characters long";
        }

        public int MinLength { get; }

        public int MaxLength { get; }

        public override bool Validate(Control control, object value)
        {
            var length = ValidationRuleValues.GetText(value).Length;
            if (length == 0)
            {
                return true;
            }

            return length >= MinLength && (MaxLength <= 0 || length <= MaxLength);
        }
    }
}
