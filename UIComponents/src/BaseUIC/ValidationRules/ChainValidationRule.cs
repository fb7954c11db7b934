using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// Runs its rules in order and stops at the first that fails, taking over its error text and
    /// type. No rules means the value is valid.
    /// </summary>
    public class ChainValidationRule : ValidationRule
    {
        private readonly IReadOnlyList<ValidationRule> rules;

        public ChainValidationRule(IEnumerable<ValidationRule> rules)
        {
            this.rules = rules.ToList();
        }

        public override bool Validate(Control control, object value)
        {
            foreach (var rule in rules)
            {
                if (!rule.Validate(control, value))
                {
                    ErrorText = rule.ErrorText;
                    ErrorType = rule.ErrorType;
                    return false;
                }
            }

            return true;
        }
    }
}
