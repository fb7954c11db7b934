// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// WPF text editor: EditValue follows what is typed, and while the editor is not focused it
    /// shows the text CustomDisplayText chooses for the value.
    /// </summary>
    public class TextEdit : TextBox
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(TextEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextEdit)d).OnEditValueChanged()));

        private bool syncing;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (!syncing && IsKeyboardFocusWithin)
            {
                syncing = true;
                EditValue = Text;
                syncing = false;
            }
        }

        protected override void OnGotKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            ShowText(Convert.ToString(EditValue));
        }

        protected override void OnLostKeyboardFocus(System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            ShowText(GetDisplayText());
        }

        private void OnEditValueChanged()
        {
            if (!syncing)
            {
                ShowText(IsKeyboardFocusWithin ? Convert.ToString(EditValue) : GetDisplayText());
            }
        }

        private string GetDisplayText()
        {
            var args = new CustomDisplayTextEventArgs(EditValue, Convert.ToString(EditValue));
            CustomDisplayText?.Invoke(this, args);
            // This stub returns DisplayText whether or not a handler sets Handled, unlike
            // DevExpress editors, which show a handler's text only when it sets Handled to true.
            return args.DisplayText;
        }

        private void ShowText(string text)
        {
            syncing = true;
            Text = text ?? string.Empty;
            syncing = false;
        }
    }
}
