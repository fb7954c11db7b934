// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor that drops down a popup.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool PopupSizeable { get; set; } = true;

        public bool ShowPopupCloseButton { get; set; } = true;

        public Size PopupFormMinSize { get; set; }

        public Size PopupFormSize { get; set; }

        /// <summary>Key that closes an open popup, accepting its value.</summary>
        public KeyShortcut CloseUpKey { get; set; }
    }
}
