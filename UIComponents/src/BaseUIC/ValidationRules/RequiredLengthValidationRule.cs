/*
 * Accepts text that is empty or has exactly Length characters. The field name given at
 * construction is used only in the error text.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// The text has exactly Length characters; an empty text passes.
    /// </summary>
    public class RequiredLengthValidationRule : ValidationRule
    {
        public RequiredLengthValidationRule(string fieldName, int length)
        {
            Length = length;
            ErrorText = $"{fieldName} must be {length} characters long";
        }

        public int Length { get; }

        public override bool Validate(Control control, object value)
        {
            var length = ValidationRuleValues.GetText(value).Length;
            // With Length 4, texts of 0 or 4 characters pass and those of 3 or 5 fail. Zero is let
            // through, so this rule does not make the field required.
            return length == 0 || length == Length;
        }
    }
}
