/*
 * Turns a DevExpress PopupContainerEdit into a search field with search, delete and combo buttons.
 * Its popup area is switched between an info or error panel and a result grid. A presenter plugs
 * in through the Find, Delete, EditValueChanged and IsSelected delegates and drives the field
 * through the write-only setters and the Show/Set methods, each of which runs on the editor's UI
 * thread via Invoke. Popup sizing is decided at QueryPopUp from whichever content is attached, and
 * closing the popup runs validation when a provider has been supplied.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common {
    internal abstract class FindObjectView {
        /// <summary>
        /// Kept as fields so the Allow and FindEnabled setters can change visibility and enabled
        /// state after construction.
        /// </summary>
        private readonly EditorButton
            findButton,
            deleteButton,
            comboButton;

        protected readonly PopupContainerEdit popupContainerEdit;
        private readonly FindObjectInfoContent infoContent;
        /// <summary>
        /// Stays null until SetValidationProvider is called, so QueryCloseUp validates only after
        /// that call.
        /// </summary>
        private DXValidationProvider validationProvider;

        /// <summary>
        /// Assigned once in the constructor; subclasses configure its grid columns and selection
        /// mode through it.
        /// </summary>
        protected FindObjectResultContent ResultContent { get; private set; }


        protected FindObjectView(PopupContainerEdit popupContainerEdit) {
            this.popupContainerEdit = popupContainerEdit;
            popupContainerEdit.AllowHtmlTextInToolTip = DefaultBoolean.True;
            // Keeps keyboard focus in the text box while the popup is open, so the user can go on
            // typing the mask.
            popupContainerEdit.Properties.FocusPopupControl = false;
            popupContainerEdit.EditValueChanged += popupContainerEdit_EditValueChanged;
            popupContainerEdit.QueryPopUp += popupContainerEdit_QueryPopUp;
            popupContainerEdit.QueryCloseUp += popupContainerEdit_QueryCloseUp;

            RepositoryItemPopupContainerEdit p = popupContainerEdit.Properties;
            p.AllowHtmlDraw = DefaultBoolean.True;
            // The popup stays open on lost focus and outer clicks; it closes only through
            // ClosePopup calls such as HideError or a selection.
            p.CloseOnLostFocus = false;
            p.CloseOnOuterMouseClick = false;
            p.PopupSizeable = false;
            p.ShowPopupCloseButton = false;
            // Clicking the text area never opens the popup; it opens from the combo button, made
            // the action button below, or from ShowPopup calls.
            p.ShowDropDown = ShowDropDown.Never;

            findButton = new EditorButton(ButtonPredefines.Search) { Shortcut = new KeyShortcut(Keys.Return) };
            deleteButton = new EditorButton(ButtonPredefines.Delete);
            comboButton = new EditorButton(ButtonPredefines.Combo) { IsDefaultButton = true };
            findButton.Click += findButton_Click;
            deleteButton.Click += deleteButton_Click;

            EditorButtonCollection buttons = p.Buttons;
            // Removes the default buttons so exactly these three appear, in this order.
            buttons.Clear();
            buttons.Add(findButton);
            buttons.Add(deleteButton);
            buttons.Add(comboButton);
            // Index is read after the button is added to the collection, so it points at the combo
            // button's real position.
            p.ActionButtonIndex = comboButton.Index;

            // Both contents are built up front; only one is attached as PopupControl at a time.
            infoContent = new FindObjectInfoContent();
            ResultContent = new FindObjectResultContent();
        }


        public string ObjectType { get; set; }

        public virtual string Mask {
            get { return popupContainerEdit.Text; }
            set { Invoke(() => popupContainerEdit.Text = value); }
        }

        public bool FindEnabled {
            set { Invoke(() => findButton.Enabled = value); }
        }

        public bool AllowFind {
            set { Invoke(() => findButton.Visible = value); }
        }

        public bool AllowDelete {
            set { Invoke(() => deleteButton.Visible = value); }
        }

        public bool AllowView {
            set { Invoke(() => comboButton.Visible = value); }
        }

        /// <summary>
        /// False hides the text editor and greys the field, leaving it a read-only display of the
        /// value.
        /// </summary>
        public bool AllowEdit {
            set {
                Invoke(() => {
                           if (value) {
                               popupContainerEdit.Properties.TextEditStyle = TextEditStyles.Standard;
                               popupContainerEdit.BackColor = Color.White;
                           } else {
                               popupContainerEdit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
                               popupContainerEdit.BackColor = Color.LightGray;
                           } });
            }
        }


        public void ShowInfo(string info, bool showIcon) {
            Invoke(() => {
                       infoContent.InfoText = info;
                       ShowInfoPopup(showIcon); });
        }

        public void ShowError(string error) {
            Invoke(() => {
                       // HideError only closes the popup, so this colour stays until another
                       // member sets BackColor again.
                       popupContainerEdit.BackColor = Color.LightCoral;
                       infoContent.InfoText = error;
                       ShowInfoPopup(false); });
        }

        /// <summary>
        /// Not wrapped in Invoke because it is only called from inside Invoke lambdas. PopupControl
        /// must be assigned before ShowPopup because QueryPopUp compares it to choose the sizing
        /// rules.
        /// </summary>
        private void ShowInfoPopup(bool showIcon) {
            popupContainerEdit.Properties.PopupControl = infoContent.PopupControl;
            infoContent.PopupControl.Width = popupContainerEdit.Width;
            infoContent.IconVisible = showIcon;
            popupContainerEdit.ShowPopup();
        }

        public void HideError() {
            Invoke(() => { popupContainerEdit.ClosePopup(); });
        }

        public virtual void SetResult<T>(System.Collections.Generic.IReadOnlyList<T> objects) {
            Invoke(() => {
                       // The result grid is attached before ShowPopup so QueryPopUp makes the
                       // popup sizeable. Data is bound after showing, then the columns are fitted
                       // to it.
                       popupContainerEdit.Properties.PopupControl = ResultContent.PopupControl;
                       popupContainerEdit.ShowPopup();
                       ResultContent.GridView.GridControl.DataSource = objects;
                       ResultContent.GridView.BestFitColumns(); });
        }

        public string ResultHeaderInfo {
            set { Invoke(() => ResultContent.HeaderText = value); }
        }

        public string ResultFooterInfo {
            set { Invoke(() => ResultContent.InfoText = value); }
        }


        /// <summary>
        /// Write-only from outside; a null delegate makes the matching event do nothing.
        /// </summary>
        public Action Find { private get; set; }

        public Action Delete { private get; set; }

        public Action EditValueChanged { private get; set; }

        /// <summary>
        /// Called by the validation rule without a null check, so it must be assigned before
        /// validation runs whenever a rule is installed.
        /// </summary>
        public Func<bool> IsSelected { private get; set; }


        public void SetValidationProvider(DXValidationProvider dxValidationProvider, string error) {
            this.validationProvider = dxValidationProvider;

            // A null or empty error installs no rule and passes null to the provider instead.
            ValidationRule rule = !string.IsNullOrEmpty(error) ? new SuccessHandlerValidationRule(() => IsSelected(), error) : null;
            dxValidationProvider.SetValidationRule(popupContainerEdit, rule);
        }


        protected GridColumn AddColumn(string fieldName, Color foreColor) {
            return ResultContent.AddColumn(fieldName, foreColor);
        }

        protected GridColumn AddHtmlColumn(string fieldName) {
            return ResultContent.AddHtmlColumn(fieldName);
        }

        protected GridColumn AddColumn(string fieldName) {
            return ResultContent.AddColumn(fieldName, Color.Empty);
        }

        /// <summary>
        /// Runs synchronously either way: from another thread, Control.Invoke blocks until the UI
        /// thread has run the delegate.
        /// </summary>
        protected void Invoke(MethodInvoker methodToInvoke) {
            if (popupContainerEdit.InvokeRequired) { popupContainerEdit.Invoke(methodToInvoke); } else { methodToInvoke(); }
        }


        private void popupContainerEdit_EditValueChanged(object sender, EventArgs eventArgs) {
            if (EditValueChanged != null) { EditValueChanged(); }
        }

        private void popupContainerEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs) {
            // Width follows the editor's current width each time the popup opens.
            popupContainerEdit.Properties.PopupFormSize = new Size(popupContainerEdit.Width, 0);
            // A reference comparison tells which content is attached: the result grid gets a
            // resizable popup, the info panel a fixed one.
            if (popupContainerEdit.Properties.PopupControl == ResultContent.PopupControl) {
                popupContainerEdit.Properties.PopupSizeable = true;
                popupContainerEdit.Properties.PopupFormMinSize = GetPopupFormMinSize();
            } else {
                popupContainerEdit.Properties.PopupSizeable = false;
                popupContainerEdit.Properties.PopupFormMinSize = Size.Empty;
            }
        }

        /// <summary>
        /// By default the popup cannot be shrunk below the result panel's current size; subclasses
        /// may override this.
        /// </summary>
        protected virtual Size GetPopupFormMinSize() {
            return new Size(ResultContent.PopupControl.Width, ResultContent.PopupControl.Height);
        }

        private void popupContainerEdit_QueryCloseUp(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs) {
            // Runs on every close, so the IsSelected rule is re-checked after each selection or
            // dismissal.
            validationProvider?.Validate(popupContainerEdit);
        }

        private void findButton_Click(object sender, EventArgs eventArgs) {
            if (Find != null) { Find(); }
        }

        private void deleteButton_Click(object sender, EventArgs eventArgs) {
            // Delete is ignored while the editor is ReadOnly, even if the button is visible.
            if (!popupContainerEdit.ReadOnly && Delete != null) { Delete(); }
        }
    }
}
