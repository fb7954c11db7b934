// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Button editor whose Combo button (or a click on its read-only text) drops down a popup.
    /// Closing the popup raises CloseUp with the value chosen there, which then becomes EditValue.
    /// </summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;
        private Control popupContent;
        private bool accepting;

        protected PopupBaseEdit()
        {
            TextBox.Click += (s, e) =>
            {
                if (Properties.TextEditStyle != TextEditStyles.Standard && Properties.ShowDropDown != ShowDropDown.Never)
                {
                    ShowPopup();
                }
            };
        }

        public event CloseUpEventHandler CloseUp;

        public event EventHandler Popup;

        /// <summary>Raised before the popup opens; cancelling keeps it closed.</summary>
        public event System.ComponentModel.CancelEventHandler QueryPopUp;

        /// <summary>Raised before the popup closes; cancelling keeps it open.</summary>
        public event System.ComponentModel.CancelEventHandler QueryCloseUp;

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        public bool IsPopupOpen => dropDown != null && dropDown.Visible;

        public void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled)
            {
                return;
            }
            var query = new System.ComponentModel.CancelEventArgs();
            QueryPopUp?.Invoke(this, query);
            if (query.Cancel)
            {
                return;
            }
            popupContent = GetPopupContent();
            if (popupContent == null)
            {
                return;
            }
            var size = Properties.PopupFormSize.IsEmpty ? new Size(Math.Max(Width, popupContent.Width), popupContent.Height) : Properties.PopupFormSize;
            size = new Size(Math.Max(size.Width, Properties.PopupFormMinSize.Width), Math.Max(size.Height, Properties.PopupFormMinSize.Height));
            popupContent.Size = size;
            accepting = false;
            var host = new ToolStripControlHost(popupContent) { AutoSize = false, Size = size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { AutoClose = Properties.CloseOnOuterMouseClick, Padding = Padding.Empty };
            dropDown.Closing += OnDropDownClosing;
            dropDown.Items.Add(host);
            dropDown.KeyDown += OnPopupKeyDown;
            dropDown.Closed += OnDropDownClosed;
            dropDown.Show(this, new Point(0, Height));
            if (!Properties.FocusPopupControl)
            {
                TextBox.Focus();
            }
            Popup?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the popup, keeping what was chosen in it.</summary>
        public void ClosePopup()
        {
            accepting = true;
            dropDown?.Close();
        }

        public void CancelPopup()
        {
            accepting = false;
            dropDown?.Close();
        }

        /// <summary>The control shown in the popup.</summary>
        protected abstract Control GetPopupContent();

        /// <summary>The value the popup holds when it closes.</summary>
        protected abstract object GetPopupValue();

        protected override void OnClickButton(EditorButton button)
        {
            bool isActionButton = Properties.ActionButtonIndex >= 0 ? button.Index == Properties.ActionButtonIndex : button.Kind == ButtonPredefines.Combo;
            if (isActionButton)
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                return;
            }
            base.OnClickButton(button);
        }

        private void OnPopupKeyDown(object sender, KeyEventArgs e)
        {
            if (Properties.CloseUpKey != null && Properties.CloseUpKey.IsMatch(e.KeyData))
            {
                ClosePopup();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                CancelPopup();
            }
        }

        private void OnDropDownClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            var query = new System.ComponentModel.CancelEventArgs();
            QueryCloseUp?.Invoke(this, query);
            e.Cancel = query.Cancel;
        }

        private void OnDropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            var closing = dropDown;
            dropDown = null;
            bool accept = accepting || e.CloseReason != ToolStripDropDownCloseReason.Keyboard;
            var args = new CloseUpEventArgs(GetPopupValue(), accept, accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
            accepting = false;
            CloseUp?.Invoke(this, args);
            if (args.AcceptValue)
            {
                SetEditValueFromEditor(args.Value);
                UpdateEditor();
            }
            closing.Items.Clear();
            closing.Dispose();
        }
    }
}
