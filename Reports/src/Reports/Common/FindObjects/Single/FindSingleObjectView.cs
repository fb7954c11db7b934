/*
 * Single-selection view. The chosen object is stored as the editor's EditValue and shown both as
 * display text and as tooltip through the subclass's SelectedToString. A click or Return on a
 * result row passes the focused row to the presenter's Select delegate and closes the popup. The
 * panel's add button is hidden because choosing a row selects it directly.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single {
    internal abstract class FindSingleObjectView<T> : FindObjectView, IFindSingleObjectView<T> {
        protected FindSingleObjectView(PopupContainerEdit popupContainerEdit)
            : base(popupContainerEdit) {
            popupContainerEdit.CustomDisplayText += popupContainerEdit_CustomDisplayText;
            ResultContent.GridView.RowClick += gridView_RowClick;
            ResultContent.GridView.KeyDown += gridView_KeyDown;
            ResultContent.AddButtonVisible = false;
        }


        /// <summary>
        /// Must handle any non-null T; it supplies both the display text and the tooltip.
        /// </summary>
        protected abstract string SelectedToString(T selected);
        

        public T Selected {
            get {
                // Typed text or null is not a T, so the getter then returns default(T).
                object editValue = popupContainerEdit.EditValue;
                if (editValue is T) { return (T)editValue; }
                return default(T);
            }
            set {
                Invoke(() => {
                        popupContainerEdit.EditValue = value;
                        // A null value clears the tooltip rather than showing stale text.
                        popupContainerEdit.ToolTip = value != null ? SelectedToString(value) : null;
                        // Grey in both cases, replacing the LightCoral set by ShowError.
                        popupContainerEdit.BackColor = Color.LightGray;
                        popupContainerEdit.ClosePopup();
                    });
            }
        }

        public Action<T> Select { private get; set; }


        /// <summary>
        /// Not wrapped in Invoke because it runs from grid events on the UI thread. The popup
        /// closes even when no Select delegate is set.
        /// </summary>
        protected virtual void SelectObject() {
            if (Select != null) { Select((T)ResultContent.GridView.GetFocusedRow()); }
            popupContainerEdit.ClosePopup();
        }


        private void popupContainerEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            // Only T values get custom text; typed search text keeps the default display.
            if (e.Value is T) {
                e.DisplayText = SelectedToString((T)e.Value);
            }
        }

        private void gridView_RowClick(object sender, RowClickEventArgs rowClickEventArgs) {
            SelectObject();
        }

        private void gridView_KeyDown(object sender, KeyEventArgs keyEventArgs) {
            if (keyEventArgs.KeyCode != Keys.Return) { return; }
            SelectObject();
            // Marked handled so the grid does no further processing of this Return press.
            keyEventArgs.Handled = true;
        }
    }
}
