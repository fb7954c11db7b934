// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>One radio button per option, stacked; the checked option's index is SelectedIndex and its value EditValue.</summary>
    public class RadioGroup : BaseEdit
    {
        private int selectedIndex = -1;

        public RadioGroup()
        {
            SetInnerControl(new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true });
        }

        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                selectedIndex = value >= 0 && value < Properties.Items.Count ? value : -1;
                EditValue = selectedIndex < 0 ? null : Properties.Items[selectedIndex].Value;
                UpdateEditor();
            }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();

        protected override void UpdateEditor()
        {
            if (InnerControl == null)
            {
                return;
            }
            for (int i = 0; i < InnerControl.Controls.Count; i++)
            {
                ((RadioButton)InnerControl.Controls[i]).Checked = i == selectedIndex;
            }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl == null)
            {
                return;
            }
            InnerControl.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                var button = new RadioButton { Text = Properties.Items[i].Description, AutoSize = true, Checked = i == selectedIndex, Enabled = !Properties.ReadOnly };
                button.CheckedChanged += (s, e) =>
                {
                    if (button.Checked && selectedIndex != index)
                    {
                        selectedIndex = index;
                        SetEditValueFromEditor(Properties.Items[index].Value);
                    }
                };
                InnerControl.Controls.Add(button);
            }
        }
    }
}
