// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Text editor with a row of buttons at its right; a click or a button's shortcut raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        /// <summary>
        /// All visible buttons go into this right-docked panel, whereas DevExpress can also place a
        /// button at the editor's left through EditorButton.IsLeft; the isLeft argument is not kept
        /// here.
        /// </summary>
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };

        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            buttonPanel.SendToBack();
            TextBox.KeyDown += OnTextBoxKeyDown;
            UpdateButtons();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        /// <summary>Clicks a button as the user would.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button.Enabled && !Properties.ReadOnly)
            {
                OnClickButton(button);
            }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();

        protected virtual void OnClickButton(EditorButton button)
        {
            button.RaiseClick();
            var args = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, args);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            if (buttonPanel == null)
            {
                return;
            }
            buttonPanel.Controls.Clear();
            foreach (var editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible)
                {
                    continue;
                }
                // Each button is a fixed 22 by 20 WinForms Button that grows only when it has a
                // caption, whereas DevExpress sizes an editor button by its Width setting.
                var button = new Button
                {
                    Text = editorButton.ImageOptions.Image == null ? editorButton.DisplayText : string.Empty,
                    Image = editorButton.ImageOptions.Image,
                    Enabled = editorButton.Enabled,
                    Margin = Padding.Empty,
                    Size = new Size(22, 20),
                    AutoSize = !string.IsNullOrEmpty(editorButton.Caption),
                    TabStop = false
                };
                var target = editorButton;
                button.Click += (s, e) => PerformClick(target);
                ToolTipController.DefaultController.SetToolTip(button, editorButton.ToolTip);
                buttonPanel.Controls.Add(button);
            }
        }

        private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            foreach (var button in Properties.Buttons)
            {
                if (button.Shortcut != null && button.Shortcut.IsMatch(e.KeyData))
                {
                    PerformClick(button);
                    e.Handled = true;
                    return;
                }
            }
        }
    }
}
