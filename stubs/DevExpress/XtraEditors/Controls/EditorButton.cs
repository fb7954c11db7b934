// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button shown inside a button editor.</summary>
    public class EditorButton
    {
        private string caption;
        private string toolTip;
        private bool visible = true;
        private bool enabled = true;

        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            this.caption = caption;
            this.enabled = enabled;
            this.visible = visible;
            ImageOptions = imageOptions ?? ImageOptions;
            Shortcut = shortcut;
            this.toolTip = toolTip;
            Tag = tag;
        }

        /// <summary>Raised when the button is clicked, before the editor's ButtonClick.</summary>
        public event EventHandler Click;

        /// <summary>Raised when a shown setting changes, so the editor redraws the button.</summary>
        public event EventHandler Changed;

        public ButtonPredefines Kind { get; set; }

        public string Caption { get => caption; set { caption = value; OnChanged(); } }

        public string ToolTip { get => toolTip; set { toolTip = value; OnChanged(); } }

        public bool Visible { get => visible; set { visible = value; OnChanged(); } }

        public bool Enabled { get => enabled; set { enabled = value; OnChanged(); } }

        public KeyShortcut Shortcut { get; set; }

        public EditorButtonImageOptions ImageOptions { get; } = new EditorButtonImageOptions();

        public object Tag { get; set; }

        /// <summary>Whether this is the button that opens the editor's popup.</summary>
        public bool IsDefaultButton { get; set; }

        /// <summary>Position in the editor's buttons; -1 when in none.</summary>
        public int Index => Collection?.IndexOf(this) ?? -1;

        internal EditorButtonCollection Collection { get; set; }

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);

        /// <summary>Text drawn on the button: the caption, else a sign for its kind.</summary>
        public string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(caption))
                {
                    return caption;
                }
                switch (Kind)
                {
                    case ButtonPredefines.Combo: return "v";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Search: return "Go";
                    case ButtonPredefines.Delete: return "x";
                    case ButtonPredefines.Ellipsis: return "...";
                    default: return string.Empty;
                }
            }
        }

        private void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }
}
