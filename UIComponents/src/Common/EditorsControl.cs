using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Com.Torsatra.ServiceManager.UIComponents.Common
{
    /// <summary>
    /// One field edited in several editors: the field's rules check each editor, and EditValidated
    /// is raised, with the editor as sender, when one of them has been left.
    /// </summary>
    public abstract class EditorsControl : XtraUserControl, IValidatedControl, ILayoutIntegratedControl
    {
        public event EventHandler EditValidated;

        public VertAlignment ItemCaptionVertAlignment => VertAlignment.Top;

        protected abstract IEnumerable<BaseEdit> Editors { get; }

        public void SetValidationRules(DXValidationProvider provider, IList<ValidationRule> rules)
        {
            foreach (var editor in Editors)
            {
                provider.SetValidationRule(editor, rules.Any() ? new ChainValidationRule(rules) : null);
            }
        }

        public void ResetValidationRules(DXValidationProvider provider)
        {
            foreach (var editor in Editors)
            {
                provider.SetValidationRule(editor, null);
            }
        }

        /// <summary>
        /// Called by the subclass for each editor it shows.
        /// </summary>
        protected void AddEditor(BaseEdit editor)
        {
            editor.Validated += (sender, args) => EditValidated?.Invoke(sender, args);
        }
    }
}
