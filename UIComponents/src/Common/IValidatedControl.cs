using System.Collections.Generic;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.Common
{
    /// <summary>
    /// Composite control that puts a field's validation rules on its own editors.
    /// </summary>
    public interface IValidatedControl
    {
        void SetValidationRules(DXValidationProvider provider, IList<ValidationRule> rules);

        void ResetValidationRules(DXValidationProvider provider);
    }
}
