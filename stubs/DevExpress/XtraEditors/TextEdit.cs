// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Single-line text editor hosting a TextBox. What the user types becomes EditValue: as the
    /// type of the previous value where the text converts to it (a number stays a number), else
    /// as text. While not focused it shows the CustomDisplayText answer, or NullText for no value.
    /// With a RegEx mask, text that does not match the whole expression when the editor is left
    /// goes back to the last text that did.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private readonly PictureBox contextImageBox = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage, Width = 20, Dock = DockStyle.Left, Visible = false };
        private bool settingText;
        private string lastValidText = string.Empty;

        public TextEdit()
        {
            var textBox = CreateTextBox();
            textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox.TextChanged += (s, e) => OnTextBoxChanged();
            textBox.Enter += (s, e) => UpdateEditor();
            textBox.Leave += (s, e) =>
            {
                if (!IsMaskMatch(TextBox.Text))
                {
                    TextBox.Text = lastValidText;
                }
                UpdateEditor();
            };
            textBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return && Properties.ValidateOnEnterKey)
                {
                    DoValidate();
                }
            };
            SetInnerControl(textBox);
            Controls.Add(contextImageBox);
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public TextBox TextBox => (TextBox)InnerControl;

        public override string Text
        {
            get => InnerControl?.Text ?? string.Empty;
            set => EditValue = value;
        }

        public int SelectionStart { get => TextBox.SelectionStart; set => TextBox.SelectionStart = value; }

        public int SelectionLength { get => TextBox.SelectionLength; set => TextBox.SelectionLength = value; }

        public void SelectAll() => TextBox.SelectAll();

        protected virtual TextBox CreateTextBox() => new TextBox();

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();

        protected override void UpdateEditor()
        {
            if (InnerControl == null)
            {
                return;
            }
            string text = FormatEditValue(EditValue);
            bool showNull = false;
            if (!InnerControl.Focused)
            {
                text = GetDisplayText(EditValue, text);
                showNull = string.IsNullOrEmpty(text) && (EditValue == null || EditValue is DBNull) && !string.IsNullOrEmpty(Properties.NullText);
            }
            settingText = true;
            try
            {
                InnerControl.Text = showNull ? Properties.NullText : text;
                if (!showNull && InnerControl.Focused)
                {
                    lastValidText = text;
                }
                InnerControl.ForeColor = showNull ? SystemColors.GrayText : Properties.Appearance.Options.UseForeColor ? Properties.Appearance.ForeColor : ForeColor;
            }
            finally
            {
                settingText = false;
            }
        }

        protected virtual string FormatEditValue(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>Turns the typed text into a value; null for empty text when the editor allows null.</summary>
        protected virtual object ParseEditValue(string text)
        {
            if (text.Length == 0 && Properties.AllowNullInput != DefaultBoolean.False && !(EditValue is string))
            {
                return null;
            }
            var current = EditValue;
            if (current != null && !(current is string) && current is IConvertible)
            {
                try
                {
                    return Convert.ChangeType(text, current.GetType(), CultureInfo.CurrentCulture);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }
            }
            return text;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl == null)
            {
                return;
            }
            var properties = Properties;
            // A MaxLength of 0 caps the text at 32767 characters in this stub, unlike DevExpress,
            // where 0 means no length limit.
            TextBox.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            TextBox.ReadOnly = properties.ReadOnly || properties.TextEditStyle != TextEditStyles.Standard;
            TextBox.BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            contextImageBox.Image = properties.ContextImage;
            contextImageBox.Visible = properties.ContextImage != null;
            contextImageBox.Dock = properties.ContextImageAlignment == ContextImageAlignment.Right ? DockStyle.Right : DockStyle.Left;
            UpdateEditor();
        }

        /// <summary>
        /// Only RegEx masks are checked here, and only when the editor is left; other mask types do
        /// nothing, and typing is never blocked, unlike DevExpress masks, which restrict input as
        /// it is typed.
        /// </summary>
        private bool IsMaskMatch(string text)
        {
            var mask = Properties.Mask;
            return mask.MaskType != Mask.MaskType.RegEx || string.IsNullOrEmpty(mask.EditMask) || text.Length == 0
                || System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + mask.EditMask + ")$");
        }

        private void OnTextBoxChanged()
        {
            if (!settingText && IsMaskMatch(TextBox.Text))
            {
                lastValidText = TextBox.Text;
            }
            if (!settingText && FormatEditValue(EditValue) != TextBox.Text)
            {
                SetEditValueFromEditor(ParseEditValue(TextBox.Text));
            }
            OnTextChanged(EventArgs.Empty);
        }
    }
}
