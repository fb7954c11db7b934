// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor that drops down a popup.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; } = true;

        /// <summary>Whether the popup takes keyboard focus when it opens.</summary>
        public bool FocusPopupControl { get; set; } = true;

        public bool CloseOnLostFocus { get; set; } = true;

        public bool CloseOnOuterMouseClick { get; set; } = true;

        public ShowDropDown ShowDropDown { get; set; }

        /// <summary>Index of the button that opens the popup; -1 for the Combo button.</summary>
        public int ActionButtonIndex { get; set; } = -1;

        public bool ShowPopupCloseButton { get; set; } = true;

        public Size PopupFormMinSize { get; set; }

        public Size PopupFormSize { get; set; }

        /// <summary>Key that closes an open popup, accepting its value.</summary>
        public KeyShortcut CloseUpKey { get; set; }
    }
}
