using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules
{
    /// <summary>
    /// Valid when the caller's check says so, whatever the editor holds.
    /// </summary>
    public class SuccessHandlerValidationRule : ValidationRule
    {
        private readonly Func<bool> isSuccess;

        public SuccessHandlerValidationRule(Func<bool> isSuccess, string errorText)
        {
            this.isSuccess = isSuccess;
            ErrorText = errorText;
        }

        public override bool Validate(Control control, object value)
        {
            return isSuccess();
        }
    }
}
