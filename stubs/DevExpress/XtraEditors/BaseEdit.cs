// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Base of the editors: a control hosting a Windows Forms control that the user types in or
    /// clicks, and keeping the typed or chosen value as EditValue. EditValueChanging may cancel a
    /// change; EditValueChanged follows each accepted one.
    /// </summary>
    public abstract class BaseEdit : Control
    {
        private static readonly ErrorProvider errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
        private RepositoryItem properties;
        private object editValue;
        private string toolTip;
        private string errorText;
        private bool updating;

        protected BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        public event CustomDisplayTextEventHandler CustomDisplayText;

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = CreateRepositoryItem();
                    properties.OwnerEdit = this;
                    properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
                }
                return properties;
            }
        }

        /// <summary>Makes the editor use a repository's settings, as a cell editor does.</summary>
        internal void SetRepositoryItem(RepositoryItem item)
        {
            properties = item;
            properties.PropertiesChanged += (s, e) => OnPropertiesChanged();
            OnPropertiesChanged();
        }

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                var args = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel)
                {
                    UpdateEditor();
                    return;
                }
                editValue = args.NewValue;
                if (!updating)
                {
                    UpdateEditor();
                }
                OnEditValueChanged();
            }
        }

        public bool IsModified { get; set; }

        public bool ReadOnly
        {
            get => Properties.ReadOnly;
            set => Properties.ReadOnly = value;
        }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        /// <summary>The text the editor shows.</summary>
        public virtual string EditText => InnerControl?.Text ?? string.Empty;

        public IStyleController StyleController { get; set; }

        public string ToolTip
        {
            get => toolTip;
            set
            {
                toolTip = value;
                ToolTipController.DefaultController.SetToolTip(this, value);
                if (InnerControl != null)
                {
                    ToolTipController.DefaultController.SetToolTip(InnerControl, value);
                }
            }
        }

        /// <summary>Error shown beside the editor; null or empty hides it.</summary>
        public string ErrorText
        {
            get => errorText;
            set
            {
                errorText = value;
                errorProvider.SetError(this, value ?? string.Empty);
            }
        }

        /// <summary>The hosted control that takes the user's input.</summary>
        protected Control InnerControl { get; private set; }

        protected abstract RepositoryItem CreateRepositoryItem();

        protected void SetInnerControl(Control control)
        {
            InnerControl = control;
            control.Dock = DockStyle.Fill;
            control.GotFocus += (s, e) => OnGotFocus(e);
            control.KeyDown += (s, e) => OnKeyDown(e);
            Controls.Add(control);
            OnPropertiesChanged();
        }

        /// <summary>Stores a value taken from the hosted control, without writing it back to it.</summary>
        protected void SetEditValueFromEditor(object value)
        {
            updating = true;
            try
            {
                IsModified = true;
                EditValue = value;
            }
            finally
            {
                updating = false;
            }
        }

        /// <summary>Runs validation as leaving the editor does; false when a handler cancelled it.</summary>
        public bool DoValidate()
        {
            var args = new System.ComponentModel.CancelEventArgs();
            OnValidating(args);
            if (!args.Cancel)
            {
                OnValidated(EventArgs.Empty);
            }
            return !args.Cancel;
        }

        /// <summary>The text shown for a value while the editor is not being edited.</summary>
        protected string GetDisplayText(object value, string text)
        {
            var args = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText?.Invoke(this, args);
            return args.DisplayText;
        }

        /// <summary>Shows EditValue in the hosted control.</summary>
        protected abstract void UpdateEditor();

        protected virtual void OnPropertiesChanged()
        {
            if (InnerControl != null)
            {
                Properties.Appearance.ApplyTo(InnerControl);
            }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // The hosted control may reset its own height when its handle is made; dock it again.
            BeginInvoke(new Action(PerformLayout));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (InnerControl != null && !InnerControl.Focused)
            {
                InnerControl.Focus();
            }
        }
    }
}
