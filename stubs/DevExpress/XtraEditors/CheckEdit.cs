// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Check box editor; EditValue is the boolean Checked state.</summary>
    public class CheckEdit : BaseEdit
    {
        public CheckEdit()
        {
            var checkBox = new CheckBox { AutoSize = false };
            checkBox.CheckedChanged += (s, e) =>
            {
                if (Checked != checkBox.Checked)
                {
                    SetEditValueFromEditor(checkBox.Checked);
                }
            };
            SetInnerControl(checkBox);
            EditValue = false;
        }

        public event EventHandler CheckedChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        public bool Checked
        {
            // Any EditValue that is not boolean true reads as unchecked, and the stub has only two
            // states, whereas DevExpress CheckEdit also offers a grayed state through CheckState
            // and Properties.AllowGrayed.
            get => EditValue is bool value && value;
            set => EditValue = value;
        }

        public override string Text
        {
            get => Properties.Caption;
            set => Properties.Caption = value;
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();

        protected override void UpdateEditor()
        {
            if (InnerControl != null)
            {
                ((CheckBox)InnerControl).Checked = Checked;
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl != null)
            {
                InnerControl.Text = Properties.Caption;
                ((CheckBox)InnerControl).AutoCheck = !Properties.ReadOnly;
            }
        }
    }
}
