/*
 * Edits one payment system's settings held by a PaymentSystemSettingsBean: general flags, enabled
 * currencies, per-face property values, email templates and payment-means limits. The constructor
 * subscribes to the bean's load and save callbacks and leaves the layout disabled. When loading
 * succeeds, Init fills every section on the UI thread and enables the controls only if at least
 * one currency is available. Property editors are built once from the default face's properties
 * and then reused: focusing a face reloads their values, and each validated edit is written back
 * to the bean for the focused face. Save validates, copies the form state into the bean's settings
 * and waits for the save callback to either close the form or re-enable saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.TemplatesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.ValidationRules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings {
    /// <summary>
    /// Form for edit payment system settings.
    /// </summary>
    partial class PaymentSystemSettingsForm : BaseForm {

        /// <summary>
        /// Key of the property that every face must have set before saving; saveButton_Click checks
        /// it.
        /// </summary>
        private const string ORDER_PROPERTY = "Order";

        /// <summary>
        /// Color id passed to UserColors.getColorById for the blue that marks face values
        /// overriding the defaults, in both the editors and the faces tree.
        /// </summary>
        private const int SYSTEM_BLUE_COLOR_ID = 9;

        /// <summary>
        /// Source and sink of all data shown here; its load and save callbacks drive Init and
        /// closing the form.
        /// </summary>
        private readonly PaymentSystemSettingsBean bean;

        /// <summary>
        /// Ids of the currencies currently checked in currenciesTreeList. It is rebuilt in Init and
        /// updated in the BeforeCheckNode handler, and saveButton_Click assigns this same list to
        /// the settings.
        /// </summary>
        private readonly List<BLBaseGUID> enabledCurrencies = new List<BLBaseGUID>();

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSystemSettingsForm"/> class.
        /// </summary>
        private PaymentSystemSettingsForm() {
            // InitializeComponent must run first, because the lines below change controls it
            // creates.
            InitializeComponent();

            // Clears the designer's placeholder items and nodes so that only loaded data is shown.
            settingsLayoutControl.Clear();
            currenciesTreeList.Nodes.Clear();

            // Nothing can be undone before any edit; CheckPropertyChanges re-enables this link
            // when the focused face has changes.
            undoChangesLink.Enabled = false;

            // Ties whether the count box is enabled to the Maximum checkbox. The box starts
            // disabled here, and only a change of the checkbox state updates it.
            maximumCheckEdit.CheckedChanged += maximumCheckEdit_CheckedChanged;
            activeCountTextEdit.Enabled = false;

            // Applies the shared tooltip setup to the controller used by facesTreeList.
            DevExpressControlHelper.ConfigureDefaultToolTip(toolTipController);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaymentSystemSettingsForm"/> class.
        /// </summary>
        /// <param name="bean">The bean.</param>
        public PaymentSystemSettingsForm(PaymentSystemSettingsBean bean) : this() {
            this.bean = bean;

            // The bean reports load and save results through these callbacks, so they must be
            // hooked before any load finishes.
            bean.OnLoadCompleted += OnLoadCompleted;
            bean.OnSaveCompleted += OnSaveCompleted;

            // The fees link appears only when the fees feature is available and this payment
            // system takes its fee from the payee; otherwise it stays hidden as the designer left
            // it.
            if (bean.AvailableFeatures.Contains(FeatureKeys.TRANSACTION_FEES_FROM_USERS)) {
                BLBaseGUID paymentSystemId = bean.PaymentSystemId;

                if (!bean.PaymentSystems.ContainsKey(paymentSystemId)) {
                    // An id missing from PaymentSystems stops construction with an exception
                    // rather than opening a form with no system behind it.
                    throw new TorsatraException("Unknown payment system id: " + paymentSystemId);
                }

                if (bean.PaymentSystems[paymentSystemId].GetFeeFromPayee) {
                    viewFeesLayoutControlItem.Visibility = LayoutVisibility.Always;
                }
            }

            // Keeps the whole layout and the Save button disabled until OnLoadCompleted reports
            // success and Init decides whether to enable them.
            EnableControls(false);
        }

        #endregion

        #region Private properties

        /// <summary>
        /// Number of payment means per player.
        /// <see cref="PaymentMeansLimits"/>
        /// </summary>
        private long ActiveCount {
            // Direct cast, so EditValue must hold a boxed long; the designer starts it at 0L.
            get {
                return (long)activeCountTextEdit.EditValue;
            }
            set {
                activeCountTextEdit.EditValue = value;
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Enables or disables <see cref="saveButton"/> <see cref="Enabled"/> value.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> enable save button.</param>
        private void EnableSave(bool enable) {
            saveButton.Enabled = enable;
        }

        /// <summary>
        /// Enables or disables the settings controls together with the save button.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void EnableControls(bool enable) {
            // Disabling the layout control also disables every editor it hosts, in one call.
            layoutControl.Enabled = enable;
            EnableSave(enable);
        }

        /// <summary>
        /// Initializes all settings fields.
        /// </summary>
        private void Init() {
            // Restricts the count box to the Integer3 mask and attaches a NullValidationRule,
            // which dxValidationProvider checks on Save.
            DevExpressControlHelper.SetTextEditMask(activeCountTextEdit, LocalValidityMasks.Integer3);
            dxValidationProvider.SetValidationRule(activeCountTextEdit, new NullValidationRule());

            BLPaymentSystemSettings settings = bean.Settings;
            // Caption is a resource format string with the payment system name inserted.
            Text = string.Format(Properties.Resources.EDIT_PAYMENT_SYSTEM_FORM_CAPTION, settings.PaymentSystemName);
            enabledCheckBox.Checked = settings.Enabled;

            // The deposit-limits link needs both the DEPOSIT_LIMITS feature and deposit support.
            if (bean.AvailableFeatures.Contains(FeatureKeys.DEPOSIT_LIMITS)) {
                if (settings.DepositsAreSupported) {
                    viewDepositLimitsLayoutControlItem.Visibility = LayoutVisibility.Always;
                }
            }

            // Exactly one of each supported/unsupported label pair is made visible; the designer
            // hides all four layout items by default.
            if (settings.DepositsAreSupported) {
                supportedDepositsLayoutControlItem.Visibility = LayoutVisibility.Always;
            } else {
                unsupportedDepositsLayoutControlItem.Visibility = LayoutVisibility.Always;
            }
            if (settings.WithdrawalsAreSupported) {
                supportedWithdrawalsLayoutControlItem.Visibility = LayoutVisibility.Always;
            } else {
                unsupportedWithdrawalsLayoutControlItem.Visibility = LayoutVisibility.Always;
            }

            // Both the list and the tree are reset before refilling, so a second load does not
            // duplicate entries.
            enabledCurrencies.Clear();
            currenciesTreeList.Nodes.Clear();
            // A null list and an empty list are treated alike: an error message is shown, no nodes
            // are added, and the last line of Init leaves the controls disabled.
            bool haveAvailableCurrencies = settings.AvailableCurrencies != null && settings.AvailableCurrencies.Any();
            if (!haveAvailableCurrencies) {
                ShowCurrenciesErrorMessage();
            } else {
                // Each available currency becomes one node whose Tag holds its id, which the check
                // handlers later cast back. Checked nodes are also recorded in enabledCurrencies.
                // For example, available {A, B, C} with enabled {B} gives three nodes, only B
                // checked, and enabledCurrencies = [B].
                foreach (BLBaseGUID currencyId in settings.AvailableCurrencies) {
                    bool enable = settings.EnabledCurrencies.Contains(currencyId);
                    // The id is expected to be a key of CurrenciesDictionary; a missing key is not
                    // guarded here.
                    string name = bean.CurrenciesDictionary[currencyId];

                    TreeListNode node = currenciesTreeList.AppendNode(new object[] {name}, -1, currencyId);
                    node.Checked = enable;
                    if (enable) {
                        enabledCurrencies.Add(currencyId);
                    }
                }
            }

            // Editors are built before the faces tree is filled, so the FocusedNodeChanged raised
            // by adding nodes finds them by name.
            InitializePropertyEdits();

            facesTreeList.Nodes.Clear();

            // Each face node's Tag holds its BLPaymentSystemFaceSettings, which every tree handler
            // and SelectedFaceSettings read back.
            foreach (BLPaymentSystemFaceSettings faceSettings in settings.FaceSettingsList) {
                string face = faceSettings.Face;

                // The default face is shown under the resource name instead of its own Face value.
                if (faceSettings.IsDefault) {
                    face = Properties.Resources.DEFAULT;
                }

                TreeListNode node = facesTreeList.AppendNode(new object[] {face}, -1, faceSettings);
                if (faceSettings.IsDefault) {
                    // Indeterminate marks the default face. BeforeCheckNode blocks changing it,
                    // CustomDrawNodeCheckBox draws it disabled, and the tooltip handler shows no
                    // tooltip for it.
                    node.CheckState = CheckState.Indeterminate;
                } else {
                    node.Checked = faceSettings.Visible;
                }
            }

            // Template pickers are set up only when deposits are supported and the
            // EMAIL_NOTIFICATION feature exists; otherwise their layout items stay hidden.
            if (settings.DepositsAreSupported) {
                if (bean.AvailableFeatures.Contains(FeatureKeys.EMAIL_NOTIFICATION)) {
                    InitTemplatesControls();
                }
            }

            // Init limits section
            if (settings.PaymentMeansLimits != null) {
                // The limits block is shown only when the settings carry limits.
                limitsLayoutControlItem.Visibility = LayoutVisibility.Always;

                forbidDuplicatedCheckEdit.Checked = settings.PaymentMeansLimits.ForbidDuplicatedPaymentMeans;
                long counting = settings.PaymentMeansLimits.MaxPaymentMeansPerPlayer;
                // A stored maximum of 0 or less means no maximum. For example, 0 unchecks Maximum
                // and leaves the count box untouched, while 5 keeps Maximum checked and writes 5
                // into the box.
                bool hasMaximum = counting > 0;
                maximumCheckEdit.Checked = hasMaximum;
                if (hasMaximum) {
                    ActiveCount = counting;
                }
            }

            // Only at this point are the controls enabled, and only when at least one currency is
            // available.
            EnableControls(haveAvailableCurrencies);
        }

        private void ShowCurrenciesErrorMessage() {
            MessageHelper.ShowErrorMessage(Properties.Resources.AVAILABLE_CURRENCIES_CANT_BE_EMPTY);
        }

        /// <summary>
        /// Init the templates combo box controls
        /// </summary>
        private void InitTemplatesControls() {
            var settings = bean.Settings;
            var availableFeatures = bean.AvailableFeatures;

            // The header and the player-approved picker are always shown. The agent pickers also
            // need the AGENTS feature, and the failed-deposit pickers need
            // FailedDepositEmailTemplatesAreSupported.
            emailTemplatesLayoutControlItem.Visibility = LayoutVisibility.Always;
            playerDepositApprovedTemplateLayoutControlItem.Visibility = LayoutVisibility.Always;

            if (availableFeatures.Contains(FeatureKeys.AGENTS)) {
                agentDepositApprovedTemplateLayoutControlItem.Visibility = LayoutVisibility.Always;
            }

            if (settings.FailedDepositEmailTemplatesAreSupported) {
                playerDepositFailedTemplateLayoutControlItem.Visibility = LayoutVisibility.Always;
                if (availableFeatures.Contains(FeatureKeys.AGENTS)) {
                    agentDepositFailedTemplateLayoutControlItem.Visibility = LayoutVisibility.Always;
                }
            }

            var templateTypesTranslator = bean.EmailTemplateTypes;
            // Routes each template view model to its combo box by comparing the key with the
            // bean's template type values. A key that matches none of the four throws, so every
            // key the bean supplies must be one of these types.
            foreach (var entry in bean.MessageTemplatesViewModels) {
                var key = entry.Key;
                ComboBoxViewControl control;
                if (key.Equals(templateTypesTranslator.PlayerDepositApproved)) {
                    control = playerDepositApprovedEmailTemplatesControl;
                } else if (key.Equals(templateTypesTranslator.PlayerDepositFailed)) {
                    control = playerDepositFailedEmailTemplatesControl;
                } else if (key.Equals(templateTypesTranslator.AgentDepositApproved)) {
                    control = agentDepositApprovedEmailTemplatesControl;
                } else if (key.Equals(templateTypesTranslator.AgentDepositFailed)) {
                    control = agentDepositFailedEmailTemplatesControl;
                } else {
                    throw new TorsatraException("Unsupported template type");
                }

                // Binds the combo box to the entry's items, offering "(none)" as the empty choice.
                control.SetDataContext<GuidItemViewModel>(entry.Value, "(none)");
            }
        }

        /// <summary>
        /// Initializes property edits and put them on settings tabs.
        /// It is being invoked when load is completed.
        /// </summary>
        private void InitializePropertyEdits() {
            // BeginUpdate and EndUpdate batch the layout work, so the layout is recalculated once
            // rather than once per added item.
            settingsLayoutControl.BeginUpdate();
            settingsLayoutControl.Clear();

            // Editors come from the default face's property set, so every face is expected to use
            // the same property names. ActivateFaceSettings later finds these editors by name.
            foreach (KeyValuePair<string, PaymentSystemProperty> entry in bean.DefaultFaceSettings.Properties) {
                // Choice properties get a drop-down list and all other types get a text box.
                // ComboBoxEdit derives from TextEdit, so both can later be cast to TextEdit.
                Control propertyEdit = entry.Value.ValueType == PaymentSystemPropertyType.Choice ? CreateComboBoxEdit(entry.Value) : (Control)CreateTextEdit(entry.Value);
                // The caption is the property key followed by a colon.
                LayoutControlItem layoutControlItem = settingsLayoutControl.AddItem(entry.Key + ":", propertyEdit);

                // To show that all values per default are colored in blue
                propertyEdit.ForeColor = UIComponents.UserColors.getColorById(SYSTEM_BLUE_COLOR_ID);
                // The blue is assigned here but switched off with UseForeColor = false.
                // CheckPropertyChanges turns it back on only for values that override the
                // defaults.
                layoutControlItem.AppearanceItemCaption.ForeColor = UIComponents.UserColors.getColorById(SYSTEM_BLUE_COLOR_ID);
                layoutControlItem.AppearanceItemCaption.Options.UseForeColor = false;
            }

            settingsLayoutControl.EndUpdate();
        }

        private TextEdit CreateTextEdit(PaymentSystemProperty paymentSystemProperty) {
            TextEdit propertyTextEdit = new TextEdit();
            SetSettingControl(propertyTextEdit, paymentSystemProperty);
            // Enter triggers validation, so the Validated handler writes the value back without
            // the user leaving the field.
            propertyTextEdit.Properties.ValidateOnEnterKey = true;

#pragma warning disable CS0253 // Possible unintended reference comparison; right hand side needs cast

            // Order properties accept only positive numbers, must not be empty, and are checked by
            // the validation provider each time the field validates.
            if (paymentSystemProperty.ValueType == PaymentSystemPropertyType.Order) {
                propertyTextEdit.Properties.ValidateOnEnterKey = true;
                DevExpressControlHelper.SetTextEditMask(propertyTextEdit, LocalValidityMasks.PositiveNumber);
                dxValidationProvider.SetValidationRule(propertyTextEdit, new RequiredValidationRule());
                propertyTextEdit.Validating += propertyEdit_Validating;
            }
#pragma warning restore CS0253 // Possible unintended reference comparison; right hand side needs cast

            return propertyTextEdit;
        }

        private ComboBoxEdit CreateComboBoxEdit(PaymentSystemProperty paymentSystemProperty) {
            ComboBoxEdit comboBoxEdit = new ComboBoxEdit();
            SetSettingControl(comboBoxEdit, paymentSystemProperty);
            // Items are copied from the property's item list. DisableTextEditor limits input to
            // picking one of these items.
            comboBoxEdit.Properties.Items.AddRange(paymentSystemProperty.Items.Cast<object>().ToArray());
            comboBoxEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            return comboBoxEdit;
        }

        private void SetSettingControl(TextEdit control, PaymentSystemProperty paymentSystemProperty) {
            // Name lets ActivateFaceSettings find the editor with GetControlByName, and Tag
            // carries the property name used when writing values back and checking changes.
            control.Name = paymentSystemProperty.Name;
            control.Tag = paymentSystemProperty.Name;
            control.EditValue = paymentSystemProperty.Value;
            // Every editor, text or combo box, writes its value back through
            // propertyEdit_Validated.
            control.Validated += propertyEdit_Validated;
            control.Properties.Appearance.Options.UseForeColor = false;
        }

        private void propertyEdit_Validating(object sender, CancelEventArgs e) {
            // Runs only the rules attached to this editor, which shows its error icon when the
            // value is invalid.
            dxValidationProvider.Validate((Control)sender);
        }

        /// <summary>
        /// Handles the <see cref="OnLoadCompleted"/> event.
        /// </summary>
        /// <param name="success">if set to <c>true</c> [success].</param>
        private void OnLoadCompleted(bool success) {
            // Invoke runs the work on the thread that owns the form, so controls are touched only
            // from the UI thread, whatever thread raises the callback. A failed load leaves the
            // controls disabled.
            Invoke(new MethodInvoker(() => {
                if (success) {
                    Init();
                }
            }));
        }

        /// <summary>
        /// Handles the <see cref="OnSaveCompleted"/> event.
        /// </summary>
        /// <param name="success">if set to <c>true</c> [success].</param>
        private void OnSaveCompleted(bool success) {
            // On success the form closes. On failure only Save is re-enabled, because
            // saveButton_Click disabled it before starting the save.
            Invoke(new MethodInvoker(() => {
                if (success) {
                    Close();
                } else {
                    EnableSave(true);
                }
            }));
        }

        /// <summary>
        /// Handles the <see cref="TreeList.FocusedNodeChanged"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FocusedNodeChangedEventArgs"/> instance containing the event data.</param>
        private void facesTreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e) {
            // Guards against losing focus (null node) and against nodes without settings attached.
            if (e.Node?.Tag == null) {
                return;
            }
            BLPaymentSystemFaceSettings faceSettings = (BLPaymentSystemFaceSettings)e.Node.Tag;
            // Reset to default is hidden for the default face itself.
            resetToDefaultLayoutControlItem.Visibility = faceSettings.IsDefault ? LayoutVisibility.Never : LayoutVisibility.Always;

            ActivateFaceSettings(faceSettings);
        }

        private void ActivateFaceSettings(BLPaymentSystemFaceSettings faceSettings) {
            // The group caption names the face in upper case, or uses the default-settings text
            // for the default face.
            settingsLayoutControlGroup.Text = faceSettings.IsDefault ? Properties.Resources.DEFAULT_SETTINGS : string.Format(Properties.Resources.SPECIFIC_SETTINGS, faceSettings.Face.ToUpper());

            // It is necessary to load values in controls particularly
            foreach (KeyValuePair<string, PaymentSystemProperty> entry in faceSettings.Properties) {
                // Assumes each property key matches an editor name built from the default face. A
                // key with no matching editor makes control null.
                TextEdit control = (TextEdit)settingsLayoutControl.GetControlByName(entry.Key);
                // Assigning EditValue in code does not raise Validated, so the value is not
                // written back to the bean here.
                control.EditValue = entry.Value.Value;

                CheckPropertyChanges(control);
            }

            // Revalidates all editors so error icons match the values of the newly shown face.
            dxValidationProvider.Validate();
        }

        private void propertyEdit_Validated(object sender, EventArgs e) {
            // Edits always apply to the focused face; the editors hold no face of their own.
            BLPaymentSystemFaceSettings faceSettings = SelectedFaceSettings;

            TextEdit propertyEdit = (TextEdit)sender;
            string propertyName = propertyEdit.Tag.ToString();
            string value = propertyEdit.EditValue.ToString();

            // Editing the default face changes the shared default through the bean, while other
            // faces record their own value.
            if (faceSettings.IsDefault) {
                bean.SetDefaultProperty(propertyName, value);
            } else {
                faceSettings.ChangePropertyValue(propertyName, value);
            }

            CheckPropertyChanges(propertyEdit);

            // Need to change font weight for all row
            if (faceSettings.IsDefault) {
                facesTreeList.InvalidateNodes();
            } else {
                facesTreeList.InvalidateNode(facesTreeList.FocusedNode);
            }
        }

        private void maximumCheckEdit_CheckedChanged(object sender, EventArgs e) {
            activeCountTextEdit.Enabled = maximumCheckEdit.Checked;
        }

        /// <summary>
        /// Restyles one editor and its caption for the focused face: blue when a non-default face
        /// holds a value the bean does not treat as default, and bold when the bean reports unsaved
        /// changes to that property.
        /// </summary>
        private void CheckPropertyChanges(TextEdit propertyEdit) {
            BLPaymentSystemFaceSettings faceSettings = SelectedFaceSettings;
            string propertyName = propertyEdit.Tag.ToString();

            LayoutControlItem layoutItem = settingsLayoutControl.GetItemByControl(propertyEdit);

            if (faceSettings.IsDefault || bean.IsDefault(faceSettings, propertyName)) {
                propertyEdit.Properties.Appearance.Options.UseForeColor = false;
                layoutItem.AppearanceItemCaption.Options.UseForeColor = false;
            } else {
                propertyEdit.Properties.Appearance.Options.UseForeColor = true;
                layoutItem.AppearanceItemCaption.Options.UseForeColor = true;
            }

            if (bean.HasChanges(faceSettings, propertyName)) {
                // A new Font is built from the current one with only the style changed, keeping
                // family and size.
                propertyEdit.Font = new Font(propertyEdit.Font, FontStyle.Bold);
                layoutItem.AppearanceItemCaption.Font = new Font(layoutItem.AppearanceItemCaption.Font, FontStyle.Bold);
            } else {
                propertyEdit.Font = new Font(propertyEdit.Font, FontStyle.Regular);
                // Turning off UseFont lets the caption fall back to its normal font.
                layoutItem.AppearanceItemCaption.Options.UseFont = false;
            }

            // The undo link reflects changes anywhere in the focused face, not only in this
            // property.
            undoChangesLink.Enabled = bean.HasChanges(faceSettings);
        }

        private BLPaymentSystemFaceSettings SelectedFaceSettings {
            get {
                // Null when no node is focused; callers dereference the result without checking.
                return (BLPaymentSystemFaceSettings)facesTreeList.FocusedNode?.Tag;
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Handles the <see cref="BaseButton.Click"/> event for close button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void cancelButton_Click(object sender, EventArgs e) {
            // Closing does not save; edits held by the bean stay unsaved.
            Close();
        }

        /// <summary>
        /// Handles the <see cref="SimpleButton.Click"/> event for save button.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void saveButton_Click(object sender, EventArgs e) {
            // Checks every editor with a rule attached, including the count box and Order fields,
            // and stops if any fails.
            if (!dxValidationProvider.Validate()) {
                return;
            }

            BLPaymentSystemSettings settings = bean.Settings;

            // Validating that every face has an order
            foreach (BLPaymentSystemFaceSettings faceSettings in settings.FaceSettingsList) {
                if (faceSettings.Properties[ORDER_PROPERTY] == null) {
                    foreach (TreeListNode treeListNode in facesTreeList.Nodes) {
                        if (treeListNode.Tag == faceSettings) {
                            facesTreeList.FocusedNode = treeListNode;
                            return;
                        }
                    }
                    return;
                }
            }

            settings.Enabled = enabledCheckBox.Checked;

            // Prepare lists
            settings.EnabledCurrencies = enabledCurrencies;

            // Must set all limits values again
            settings.PaymentMeansLimits = new BLPaymentMeansLimits();
            if (forbidDuplicatedCheckEdit.Checked) {
                settings.PaymentMeansLimits.ForbidDuplicatedPaymentMeans = true;
            }
            if (maximumCheckEdit.Checked) {
                settings.PaymentMeansLimits.MaxPaymentMeansPerPlayer = ActiveCount;
            }

            // Save stays disabled until OnSaveCompleted either closes the form or re-enables it,
            // which blocks a second save while one is pending.
            EnableSave(false);
            bean?.Save?.Invoke();
        }

        #region Payment Means Limits event handlers

        private void viewDepositLimitsLink_OpenLink(object sender, OpenLinkEventArgs e) {
            // Marks the link as handled so the control does not try to open its text as a link;
            // the bean's optional callback does the work.
            e.Handled = true;
            bean.ViewDepositLimits?.Invoke();
        }

        #endregion

        private void viewFeesLink_OpenLink(object sender, OpenLinkEventArgs e) {
            e.Handled = true;
            bean.ViewFeesFromPlayers?.Invoke();
        }

        private void facesTreeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e) {
            if (e.Node?.Tag == null) {
                return;
            }

            var faceSettings = (BLPaymentSystemFaceSettings)e.Node.Tag;

            // Blue marks a non-default face whose values differ from the defaults, skipped on the
            // selected row so the selection colors stay readable. Bold marks unsaved changes.
            if (!faceSettings.IsDefault && !bean.IsDefault(faceSettings) && !e.Node.Selected) {
                e.Appearance.ForeColor = UIComponents.UserColors.getColorById(SYSTEM_BLUE_COLOR_ID);
            }
            if (bean.HasChanges(faceSettings)) {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Handles the <see cref="TreeList.BeforeCheckNode"/> event and disallows make check
        /// as default face.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CheckNodeEventArgs"/> instance containing the event data.</param>
        private void facesTreeList_BeforeCheckNode(object sender, CheckNodeEventArgs e) {
            if (e.Node?.Tag == null) {
                return;
            }
            BLPaymentSystemFaceSettings faceSettings = (BLPaymentSystemFaceSettings)e.Node.Tag;
            if (faceSettings.IsDefault) {
                // The default face's check state cannot be changed; Init sets it to indeterminate.
                e.CanCheck = false;
            }
        }

        /// <summary>
        /// Handles the <see cref="TreeList.AfterCheckNode"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="NodeEventArgs"/> instance containing the event data.</param>
        private void facesTreeList_AfterCheckNode(object sender, NodeEventArgs e) {
            if (e.Node?.Tag == null) {
                return;
            }
            BLPaymentSystemFaceSettings faceSettings = (BLPaymentSystemFaceSettings)e.Node.Tag;
            // The node's check state is the face's visibility flag.
            faceSettings.Visible = e.Node.Checked;
        }

        /// <summary>
        /// Handles the <see cref="HyperLinkEdit.OpenLink"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="OpenLinkEventArgs"/> instance containing the event data.</param>
        private void undoChangesLink_OpenLink(object sender, OpenLinkEventArgs e) {
            e.Handled = true;
            // Both actions work on the focused face, then reload its editors and redraw all nodes,
            // because bold and blue marks may change.
            bean.Undo(SelectedFaceSettings);
            ActivateFaceSettings(SelectedFaceSettings);
            facesTreeList.InvalidateNodes();
        }

        /// <summary>
        /// Handles the <see cref="HyperLinkEdit.OpenLink"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="OpenLinkEventArgs"/> instance containing the event data.</param>
        private void resetToDefaultLink_OpenLink(object sender, OpenLinkEventArgs e) {
            e.Handled = true;
            bean.ResetToDefault(SelectedFaceSettings);
            ActivateFaceSettings(SelectedFaceSettings);
            facesTreeList.InvalidateNodes();
        }

        /// <summary>
        /// Handles the <see cref="ToolTipController.GetActiveObjectInfo"/> event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ToolTipControllerGetActiveObjectInfoEventArgs"/> instance containing the event data.</param>
        private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            // The controller serves only facesTreeList, so tooltips are computed only for hits on
            // its cells.
            if (!ReferenceEquals(e.SelectedControl, facesTreeList)) {
                return;
            }

            TreeListHitInfo hitInfo = facesTreeList.CalcHitInfo(e.ControlMousePosition);

            if (hitInfo.HitInfoType != HitInfoType.Cell) {
                return;
            }

            string toolTipText = null;
            // Checked and unchecked nodes get visibility text. An indeterminate node, the default
            // face, gets no tooltip because Info stays unset.
            if (hitInfo.Node.CheckState == CheckState.Checked) {
                toolTipText = Properties.Resources.VISIBLE_ON_SITE;
            } else if (hitInfo.Node.CheckState == CheckState.Unchecked) {
                toolTipText = Properties.Resources.INVISIBLE_ON_SITE;
            }

            if (toolTipText != null) {
                e.Info = new ToolTipControlInfo(hitInfo.Node, toolTipText);
            }
        }

        private void facesTreeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e) {
            if (e.Node?.Tag == null) {
                return;
            }
            BLPaymentSystemFaceSettings faceSettings = (BLPaymentSystemFaceSettings)e.Node.Tag;
            if (faceSettings.IsDefault) {
                // Draws the default face's box disabled to match BeforeCheckNode refusing to
                // change it.
                e.ObjectArgs.State = ObjectState.Disabled;
            }
        }

        /// <summary>
        /// Keeps at least one currency enabled. For example, with [A, B] enabled, unchecking B
        /// leaves [A]; unchecking A after that is refused because the count is 1.
        /// </summary>
        private void currenciesTreeList_BeforeCheckNode(object sender, CheckNodeEventArgs e) {

            if (e.State == CheckState.Checked) {
                enabledCurrencies.Add((BLBaseGUID)e.Node.Tag);
            } else {
                if (enabledCurrencies.Count > 1) {
                    enabledCurrencies.Remove((BLBaseGUID) e.Node.Tag);

                } else {
                    e.CanCheck = false;
                }
                
            }
        }

        private void currenciesTreeList_CustomDrawNodeCheckBox(object sender, CustomDrawNodeCheckBoxEventArgs e) {
            // Greys out the last checked currency so it looks locked, matching the refusal above.
            if (e.Node.Checked && enabledCurrencies.Count == 1) {
                e.ObjectArgs.State = ObjectState.Disabled;
            }
        }

        #endregion

        private void activeCountTextEdit_EditValueChanged(object sender, EventArgs e) {
            string s = activeCountTextEdit.EditValue.ToString();
            // Keeps the second info icon's tooltip in step with the typed count, formatted into a
            // resource string.
            pictureEdit2.ToolTip = string.Format(Properties.Resources.EACH_PLAYER_CAN_USE, s);
        }
    }
}
