using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// The editor must hold a value (a number field may not be left blank).
    /// </summary>
    public class NullValidationRule : ValidationRule
    {
        public NullValidationRule()
        {
            ErrorText = "Value can't be empty";
        }

        public override bool Validate(Control control, object value)
        {
            return !ValidationRuleValues.IsEmpty(value);
        }
    }
}
