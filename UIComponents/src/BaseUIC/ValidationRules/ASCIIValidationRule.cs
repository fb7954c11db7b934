/*
 * Passes a value only when every character of its text has a code no higher than 127. Any
 * character above that fails the rule and shows the error text set in the constructor.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// Only ASCII characters (codes 0 to 127) may be typed.
    /// </summary>
    public class ASCIIValidationRule : ValidationRule
    {
        private const int MAX_ASCII = 127;

        public ASCIIValidationRule()
        {
            ErrorText = "Only latin letters, digits and punctuation are allowed";
        }

        public override bool Validate(Control control, object value)
        {
            // All is true on empty text, so an empty editor passes. It stops at the first
            // character above 127, for example 'é' with code 233.
            return ValidationRuleValues.GetText(value).All(symbol => symbol <= MAX_ASCII);
        }
    }
}
