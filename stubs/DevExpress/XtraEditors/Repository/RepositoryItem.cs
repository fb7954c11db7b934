// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor. Each editor owns one; grids and trees keep stand-alone ones for their
    /// cells. A change raises PropertiesChanged so the owning editor updates itself.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private BorderStyles borderStyle;

        public RepositoryItem()
        {
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public event EventHandler PropertiesChanged;

        public event EventHandler EditValueChanged;

        public BaseEdit OwnerEdit { get; internal set; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }

        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; OnPropertiesChanged(); } }

        public bool AutoHeight { get; set; } = true;

        public bool AllowFocused { get; set; } = true;

        public string Name { get; set; }

        /// <summary>Text shown while the value is null.</summary>
        public string NullText { get; set; }

        /// <summary>Whether HTML tags in the value are drawn as formatting rather than shown.</summary>
        public DefaultBoolean AllowHtmlDraw { get; set; }

        public System.Windows.Forms.Padding Padding { get; set; }

        /// <summary>Creates an editor that uses these settings, for a cell being edited.</summary>
        public virtual BaseEdit CreateEditor() => new TextEdit();

        public void BeginInit()
        {
        }

        public void EndInit() => OnPropertiesChanged();

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);

        protected void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);
    }
}
