/*
 * Checks an editor's text against a pattern that must cover the whole text. An empty text always
 * passes, whatever the pattern.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// The whole text matches the expression; an empty text passes.
    /// </summary>
    public class RegExValidationRule : ValidationRule
    {
        private readonly Regex regex;

        public RegExValidationRule(string pattern)
        {
            // The non-capturing group keeps alternation inside the anchors. "a|b" becomes
            // ^(?:a|b)$, so "ab" fails, where ^a|b$ would accept any text starting with a. An
            // invalid pattern makes the Regex constructor throw here.
            regex = new Regex("^(?:" + pattern + ")$");
            ErrorText = "Value has a wrong format";
        }

        public override bool Validate(Control control, object value)
        {
            var text = ValidationRuleValues.GetText(value);
            // The length test runs first, so a pattern that could never match empty text still
            // lets an empty editor through.
            return text.Length == 0 || regex.IsMatch(text);
        }
    }
}
