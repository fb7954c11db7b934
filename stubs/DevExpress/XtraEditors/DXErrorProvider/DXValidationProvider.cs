// Stands in for DevExpress (XtraEditors.DXErrorProvider): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// Holds a validation rule per control and checks them: a control whose rule fails shows the
    /// rule's error beside it and counts as invalid until it passes or its error is removed.
    /// </summary>
    public class DXValidationProvider : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, ValidationRule> rules = new Dictionary<Control, ValidationRule>();
        private readonly List<Control> invalidControls = new List<Control>();
        private readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };

        public DXValidationProvider()
        {
        }

        public DXValidationProvider(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>Whether controls that are not visible are checked too.</summary>
        public bool ValidateHiddenControls { get; set; } = true;

        /// <summary>Sets or, with null, removes the rule of a control.</summary>
        public void SetValidationRule(Control control, ValidationRule rule)
        {
            if (rule == null)
            {
                rules.Remove(control);
                RemoveControlError(control);
            }
            else
            {
                rules[control] = rule;
            }
        }

        public ValidationRule GetValidationRule(Control control)
        {
            return control != null && rules.TryGetValue(control, out var rule) ? rule : null;
        }

        /// <summary>Checks every control with a rule; true when all pass.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (var control in rules.Keys.ToList())
            {
                if (ValidateHiddenControls || control.Visible)
                {
                    valid &= Validate(control);
                }
            }
            return valid;
        }

        public bool Validate(Control control)
        {
            var rule = GetValidationRule(control);
            if (rule == null)
            {
                return true;
            }
            var value = control is BaseEdit edit ? edit.EditValue : control.Text;
            if (rule.Validate(control, value))
            {
                RemoveControlError(control);
                return true;
            }
            if (!invalidControls.Contains(control))
            {
                invalidControls.Add(control);
            }
            SetError(control, rule.ErrorText ?? string.Empty);
            return false;
        }

        public IList<Control> GetInvalidControls() => invalidControls.ToList();

        public void RemoveControlError(Control control)
        {
            invalidControls.Remove(control);
            SetError(control, string.Empty);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        private void SetError(Control control, string text)
        {
            if (control is BaseEdit edit)
            {
                edit.ErrorText = text;
            }
            else
            {
                errorProvider.SetError(control, text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                errorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
